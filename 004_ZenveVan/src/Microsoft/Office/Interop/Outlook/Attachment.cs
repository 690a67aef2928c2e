/*
 * Declares the part of an Outlook attachment COM object that managed code reads and drives: its
 * display and file names, its attachment kind, saving it to disk and reaching its property
 * accessor. Each member is called through COM interop under its dispatch ID, and strings are
 * marshaled as BSTRs.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("00063007-0000-0000-C000-000000000046"), ComImport]
    public partial interface Attachment
    {
        [DispId(12289)]
        string DisplayName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12289)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Only DisplayName can be written; FileName, Type and PropertyAccessor have getters
            // alone.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12289)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(14084)]
        string FileName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(14085)]
        OlAttachmentType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14085)]
            get;
        }
        /// <summary>
        /// Path is passed in as a BSTR and names the destination file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(104)]
        void SaveAsFile([MarshalAs(UnmanagedType.BStr), In] string Path);
        [DispId(64253)]
        PropertyAccessor PropertyAccessor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(64253)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
