/*
 * Declares the delegate signatures for the events in the SydeNia namespace. All but one take the
 * sender plus a dedicated arguments object that carries that event's data, so a handler reads its
 * inputs from that object.
 */
namespace SydeNia
{
    public delegate void AttachDocumentEventHandler(object sender, AttachDocumentEventArgs e);

    public delegate void DownloadDocumentEventHandler(object sender, DownloadDocumentEventArgs e);

    public delegate void DownloadDocumentMultipleEventHandler(object sender, DownloadDocumentMultipleEventArgs e);

    public delegate void EasyCompleteEventHandler(object sender, EasyCompleteEventArgs e);

    public delegate void InsertDocumentEventHandler(object sender, InsertDocumentEventArgs e);

    public delegate void InsertHyperlinkEventHandler(object sender, InsertHyperlinkEventArgs e);

    public delegate void OpenDocumentEventHandler(object sender, OpenDocumentEventArgs e);

    /// <summary>
    /// Unlike the other delegates here, this one passes only the sender, so a handler learns
    /// nothing beyond which object raised the refresh.
    /// </summary>
    public delegate void RefreshListsEventHandler(object sender);

    public delegate void SaveAsEventHandler(object sender, SaveAsEventArgs e);

    public delegate void SubmitDocumentToClaimEventHandler(object sender, SubmitDocumentToClaimEventArgs e);

    public delegate void SubmitUpdateEventHandler(object sender, SubmitUpdateEventArgs e);

    public delegate void UploadDocumentEventHandler(object sender, UploadDocumentEventArgs e);
}
