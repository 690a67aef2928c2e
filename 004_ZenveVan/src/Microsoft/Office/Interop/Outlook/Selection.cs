/*
 * Declares an Outlook selection collection as a COM interop interface that managed code can walk
 * with foreach and size through its read-only Count.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Item"), Guid("00063087-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public partial interface Selection : IEnumerable
    {
        [DispId(80)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
            get;
        }
    }
}
