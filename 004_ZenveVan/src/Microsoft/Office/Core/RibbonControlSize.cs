/*
 * Names the two ribbon control sizes as an embedded COM interop enum: Regular is 0, Large is 1.
 */
namespace Microsoft.Office.Core
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.RibbonControlSize")]
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}
