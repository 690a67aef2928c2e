/*
 * Event data carrying a supporting document's information and a PDF flag, which defaults to false
 * when callers leave it out.
 */
using System;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    public class AttachDocumentEventArgs : EventArgs
    {
        public SupportingDocumentInformation DocInfo;
        public bool IsPDF;

        public AttachDocumentEventArgs(SupportingDocumentInformation docInfo, bool isPDF = false)
        {
            DocInfo = docInfo;
            IsPDF = isPDF;
        }
    }
}
