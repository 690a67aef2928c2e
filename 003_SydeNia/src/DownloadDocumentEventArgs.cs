/*
 * Read-only event data naming one document by ID, with a separate EwsID, a claim ID and flags for
 * PDF, setting the assembled claim ID and closing the form.
 */
using System;

namespace SydeNia
{
    public class DownloadDocumentEventArgs : EventArgs
    {
        public int DocumentID { get; private set; }

        public bool IsPDF { get; private set; }

        public bool SetAssembledClaimID { get; private set; }

        public int ClaimID { get; private set; }

        public bool CloseForm { get; private set; }

        public int EwsID { get; private set; }

        public DownloadDocumentEventArgs(int documentID, int EwsID, bool isPDF, bool setAssembledClaimID, int claimID, bool closeForm)
        {
            this.DocumentID = documentID;
            this.IsPDF = isPDF;
            this.SetAssembledClaimID = setAssembledClaimID;
            this.ClaimID = claimID;
            this.CloseForm = closeForm;
            // The parameter has the property's name, so this. is what makes the assignment reach
            // the property.
            this.EwsID = EwsID;
        }
    }
}
