namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Dynamic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Window object represents the window defined by the Application object.
    /// </summary>
    [DefaultMember("Caption")]
    [Guid("00020962-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface Window
    {
        /// <summary>
        /// Returns a Selection object that represents the active selection. Each window has a single Selection object. The Selection object for the active window is the same object returned by the Selection property of the Application object. If the specified window is not the active window, this property returns a collapsed selection (an insertion point) in the first pane.
        /// </summary>
        [DispId(0x00000004)]
        Selection @Selection
        {
            // The DispId on each accessor must match the id Word publishes for that member; a
            // different id reaches another member or fails when called. InternalCall means the
            // runtime's COM bridge supplies the body, so there is no managed code behind these
            // members.
            [DispId(0x00000004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns or sets the caption for the specified window.
        /// </summary>
        [DispId(0x00000000)]
        string @Caption
        {
            // DispId 0 is the dispatch default member, matching DefaultMember("Caption") above, so
            // a late-bound call that names no member reaches Caption.
            [DispId(0x00000000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Strings cross as BSTRs in both directions; the marshaller allocates and frees them,
            // so callers pass and receive ordinary .NET strings.
            [DispId(0x00000000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns or sets information about the display when the document that's associated with the active window is open.
        /// </summary>
        [DispId(0x0000000e)]
        Microsoft.Office.Interop.Word.View @View
        {
            // Returned interfaces arrive wrapped in runtime callable wrappers that keep the Word
            // object alive until the wrapper is released or collected.
            [DispId(0x0000000e)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Represents the collection of document windows.
    /// </summary>
    [Guid("00020961-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface Windows : IEnumerable
    {
        /// <summary>
        /// Returns the specified document window. Read-only.
        /// </summary>
        /// <param name="Index">The index number of the window to return.</param>
        /// <returns>Return window.</returns>
        [DispId(0x00000000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Window get_Item([In()][MarshalAs(UnmanagedType.Struct)] ref object Index);
    }

    /// <summary>
    /// Represents the Microsoft Word application.
    /// </summary>
    [DefaultMember("Name")]
    [Guid("00020970-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface _Application
    {
        /// <summary>
        /// Returns an Application object that represents the Microsoft Word application.
        /// </summary>
        [DispId(0x000003e8)]
        Application @Application
        {
            // Interface-returning getters hand back live Word objects, so anything done through
            // them acts on the running Word instance.
            [DispId(0x000003e8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the name of the application.
        /// </summary>
        [DispId(0x00000000)]
        string @Name
        {
            // Name holds DispId 0, the default member, in step with DefaultMember("Name") on this
            // interface.
            [DispId(0x00000000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the Documents collection. 
        /// </summary>
        [DispId(0x00000006)]
        Documents @Documents
        {
            [DispId(0x00000006)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a Document object that represents the document with the focus or the document that's specified by the ActiveWindow property, depending on which is more recent.
        /// </summary>
        [DispId(0x00000003)]
        Microsoft.Office.Interop.Word.Document @ActiveDocument
        {
            [DispId(0x00000003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a Selection object that represents the current selection in the active window (the window with the focus). If another window is active, or no documents are open, a run-time error occurs.
        /// </summary>
        [DispId(0x00000005)]
        Microsoft.Office.Interop.Word.Selection @Selection
        {
            [DispId(0x00000005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Reference the command bars collection within the Word application level.
        /// </summary>
        [DispId(0x00000039)]
        Microsoft.Office.Core.CommandBars @CommandBars
        {
            [DispId(0x00000039)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns an Options object that represents application setting
        /// </summary>
        [DispId(0x0000005d)]
        Microsoft.Office.Interop.Word.Options @Options
        {
            [DispId(0x0000005d)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns or sets a value that indicates whether Word displays alert messages during programmatically controlled operations to questions and conditions requiring a decision or confirmation from the user
        /// </summary>
        [DispId(0x0000005e)]
        Microsoft.Office.Interop.Word.WdAlertLevel @DisplayAlerts
        {
            // No MarshalAs is needed here because an enum marshals as its underlying integer.
            [DispId(0x0000005e)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // DisplayAlerts applies to the whole application, so a value set here affects prompts
            // for every open document until it is set again.
            [DispId(0x0000005e)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Reference the COM add-ins collection within Word application level.
        /// </summary>
        [DispId(0x0000006f)]
        Microsoft.Office.Core.COMAddIns @COMAddIns
        {
            [DispId(0x0000006f)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns or sets the security mode that Microsoft Office uses when an application opens a file programmatically and event macros or Automation executables attempt to execute in that file
        /// </summary>
        [DispId(0x000001c1)]
        Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity
        {
            // The value covers every file Word opens programmatically afterwards, not only the
            // next one, and stays in force until it is set again.
            [DispId(0x000001c1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x000001c1)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
