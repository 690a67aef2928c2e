/*
 * Event data for an upload: a file name, a claim ID, an Automate flag and an AutoTemplateID, all
 * public fields.
 */
using System;

namespace SydeNia
{
    public class UploadDocumentEventArgs : EventArgs
    {
        public string FileName;
        public int ClaimID;
        public bool Automate;
        public int AutoTemplateID;

        public UploadDocumentEventArgs(string FileName, int ClaimID, bool Automate, int AutoTemplateID)
        {
            // Parameters share the field names, so this. is what makes each assignment reach the
            // field.
            this.FileName = FileName;
            this.ClaimID = ClaimID;
            this.Automate = Automate;
            this.AutoTemplateID = AutoTemplateID;
        }
    }
}
