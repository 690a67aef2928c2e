/*
 * Lists Outlook importance levels as an embedded interop enum, numbered implicitly: Low 0, Normal
 * 1, High 2.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlImportance")]
    public enum OlImportance
    {
        olImportanceLow,
        olImportanceNormal,
        olImportanceHigh
    }
}
