/*
 * Lists Outlook message body formats as an embedded interop enum, numbered implicitly: Unspecified
 * 0, Plain 1, HTML 2, RichText 3.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlBodyFormat")]
    public enum OlBodyFormat
    {
        olFormatUnspecified,
        olFormatPlain,
        olFormatHTML,
        olFormatRichText
    }
}
