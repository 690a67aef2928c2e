/*
 * Event data carrying a supporting document's information with two flags: OpenAsReadOnly, which
 * callers must supply, and UsePendingFirst, which defaults to false.
 */
using System;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    public class OpenDocumentEventArgs : EventArgs
    {
        public SupportingDocumentInformation DocInfo;
        public bool OpenAsReadOnly;
        public bool UsePendingFirst;

        public OpenDocumentEventArgs(SupportingDocumentInformation docInfo, bool openAsReadOnly, bool usePendingFirst = false)
        {
            DocInfo = docInfo;
            OpenAsReadOnly = openAsReadOnly;
            UsePendingFirst = usePendingFirst;
        }
    }
}
