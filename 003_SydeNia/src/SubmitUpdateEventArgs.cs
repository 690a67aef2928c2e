/*
 * Event data carrying only a document ID, as a public integer field.
 */
using System;

namespace SydeNia
{
    public class SubmitUpdateEventArgs : EventArgs
    {
        public int DocumentID;

        public SubmitUpdateEventArgs(int documentID)
        {
            DocumentID = documentID;
        }
    }
}
