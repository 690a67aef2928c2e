namespace PrileNex
{
    /// <summary>
    /// An email attachment offered for securing. OriginalObject keeps the host's attachment (an
    /// Outlook Attachment) so the caller can act on the ones selected.
    /// </summary>
    public class AttachmentToSecure
    {
        /// <summary>
        /// Name and extension together, as shown in the attachment list, e.g. "Report.pdf".
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// Set by the list's check box.
        /// </summary>
        public bool SelectedToSecure { get; set; }
        public object OriginalObject { get; set; }

        public AttachmentToSecure(string name, string extension, object originalObject)
        {
            Filename = name + extension;
            OriginalObject = originalObject;
        }
    }
}
