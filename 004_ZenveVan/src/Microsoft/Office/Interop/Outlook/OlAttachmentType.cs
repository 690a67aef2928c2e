/*
 * Lists Outlook attachment kinds as an embedded interop enum; its explicit, gapped values 1, 4, 5
 * and 6 cross the COM boundary unchanged.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlAttachmentType")]
    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4,
        olEmbeddeditem = 5,
        olOLE = 6
    }
}
