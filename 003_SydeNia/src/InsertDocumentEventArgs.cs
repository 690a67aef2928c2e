/*
 * Event data wrapping only a supporting document's information, in a public field that handlers
 * may reassign.
 */
using System;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    public class InsertDocumentEventArgs : EventArgs
    {
        public SupportingDocumentInformation DocInfo;

        public InsertDocumentEventArgs(SupportingDocumentInformation docInfo)
        {
            DocInfo = docInfo;
        }
    }   
}
