/*
 * Declares the Outlook attachments collection as a COM interop interface that can be walked with
 * foreach and grown with Add.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0006303C-0000-0000-C000-000000000046"), DefaultMember("Item"), TypeIdentifier, ComImport]
    public partial interface Attachments : IEnumerable
    {
        /// <summary>
        /// Each argument is passed as a VARIANT, and the new attachment comes back as a COM
        /// interface; only Source is required, and C# COM interop passes a missing value for any
        /// optional argument left out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [MarshalAs(UnmanagedType.Struct), Optional, In] object Type, [MarshalAs(UnmanagedType.Struct), Optional, In] object Position, [MarshalAs(UnmanagedType.Struct), Optional, In] object DisplayName);
    }
}
