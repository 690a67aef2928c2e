/*
 * Read-only event data for several documents at once: document IDs, template IDs, a claim ID and
 * the same PDF, assembled-claim-ID and close-form flags as the single-document arguments.
 */
using System;
using System.Collections.Generic;


namespace SydeNia
{
    public class DownloadDocumentMultipleEventArgs : EventArgs
    {
        public List<int> DocumentIDS { get; private set; }

        public bool IsPDF { get; private set; }

        public bool SetAssembledClaimID { get; private set; }

        public int ClaimID { get; private set; }

        public bool CloseForm { get; private set; }

        public List<int> TemplateIDList { get; private set; }

        public DownloadDocumentMultipleEventArgs(List<int> documentIDS, List<int> TemplateIDList, bool isPDF, bool setAssembledClaimID, int claimID, bool closeForm)
        {
            // Lists are kept by reference, so later caller edits show through; the private setter
            // blocks only reassignment.
            this.DocumentIDS = documentIDS;
            this.IsPDF = isPDF;
            this.SetAssembledClaimID = setAssembledClaimID;
            this.ClaimID = claimID;
            this.CloseForm = closeForm;
            // The parameter has the property's name, so this. is needed here.
            this.TemplateIDList = TemplateIDList;
        }
    }
}
