// Stand-in for: the Excel and PowerPoint object models (Microsoft.Office.Interop.Excel / .PowerPoint) at the size the
// suite uses: workbooks and presentations with names, custom properties and custom XML parts, Save/SaveAs to a file that
// Open reads back, the active one, and the application events raised on open, activate and close.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52,
        xlOpenXMLTemplateMacroEnabled = 53,
        xlOpenXMLTemplate = 54,
        xlWorkbookDefault = 51
    }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);

    [ComImport, Guid("e8b7d471-6dd4-4555-b9cd-7336f4c522a3")]
    public interface AppEvents_Event
    {
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event AppEvents_NewWorkbookEventHandler NewWorkbook;
    }

    [ComImport, Guid("e99d1506-ab00-4671-a582-d199df45e2dc")]
    public interface _Application
    {
        string Version { get; }
        string Name { get; }
        Workbooks Workbooks { get; }
        Workbook ActiveWorkbook { get; }
        Window ActiveWindow { get; }
        ProtectedViewWindow ActiveProtectedViewWindow { get; }
        bool DisplayAlerts { get; set; }
        MsoAutomationSecurity AutomationSecurity { get; set; }
        COMAddIns COMAddIns { get; }
        CommandBars CommandBars { get; }
    }

    [ComImport, Guid("06c87ceb-bf67-4a73-836a-c5540a258847"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application, AppEvents_Event
    {
    }

    [ComImport, Guid("190d16d3-47b4-4cf3-aa47-90ebcd32bf31")]
    public interface ProtectedViewWindow
    {
        Workbook Workbook { get; }
    }

    [ComImport, Guid("5c7f0b8e-2a61-4f0e-9d3c-8b1e6a2f4d71")]
    public interface Window
    {
    }

    [ComImport, Guid("a3d94e62-7b15-4c8a-b0f3-2e9c5d6a1b84")]
    public interface Windows : IEnumerable
    {
    }

    [ComImport, Guid("d9ad0509-c3b9-47aa-a9ac-66901670a8b9")]
    public interface Workbooks : IEnumerable
    {
        int Count { get; }
        Workbook this[object Index] { get; }
        Workbook Add([Optional] object Template);
        Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin, [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify, [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad);
    }

    [ComImport, Guid("db7f4c9e-8db9-4750-8326-2eb7f2a10d09")]
    public interface _Workbook
    {
        Application Application { get; }
        string Name { get; }
        string FullName { get; }
        string Path { get; }
        bool Saved { get; set; }
        bool ReadOnly { get; }
        object CustomDocumentProperties { get; }
        object BuiltinDocumentProperties { get; }
        CustomXMLParts CustomXMLParts { get; }
        Windows Windows { get; }
        void Activate();
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
        void Save();
        void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup, [Optional] XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution, [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
        void SaveCopyAs([Optional] object Filename);
    }

    [ComImport, Guid("ef9af978-9f7a-41b6-8143-c4ba99ca2a0f"), CoClass(typeof(WorkbookClass))]
    public interface Workbook : _Workbook
    {
    }

    /// <summary>Shape is named by the suite's usings only.</summary>
    [ComImport, Guid("ee16309c-9042-4af5-b9bc-4b873012aaaa")]
    public interface Shape
    {
        string Name { get; set; }
    }

    public class ApplicationClass : Application
    {
        private readonly List<WorkbookClass> workbooks = new List<WorkbookClass>();
        private WorkbookClass active;
        private int untitled;

        public ApplicationClass() { Workbooks = new WorkbooksImpl(this); COMAddIns = new COMAddInsImpl(); CommandBars = new CommandBarsImpl(); DisplayAlerts = true; }

        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        public event AppEvents_NewWorkbookEventHandler NewWorkbook;

        internal List<WorkbookClass> List { get { return workbooks; } }
        /// <summary>
        /// The version is a fixed "16.0" in this stub, while Excel reports the version that is
        /// actually installed.
        /// </summary>
        public string Version { get { return "16.0"; } }
        public string Name { get { return "Microsoft Excel"; } }
        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get { return active; } }
        public Window ActiveWindow { get { return active == null ? null : active.Window; } }
        public ProtectedViewWindow ActiveProtectedViewWindow { get { return null; } }
        public bool DisplayAlerts { get; set; }
        public MsoAutomationSecurity AutomationSecurity { get; set; }
        public COMAddIns COMAddIns { get; private set; }
        public CommandBars CommandBars { get; private set; }

        internal WorkbookClass Create(StandInFile file, string path, bool readOnly)
        {
            var wb = new WorkbookClass(this, path ?? ("Book" + (++untitled)), path != null, readOnly);
            if (file != null) wb.Load(file);
            wb.Saved = true;
            workbooks.Add(wb);
            return wb;
        }

        internal void RaiseOpen(WorkbookClass wb) { if (WorkbookOpen != null) WorkbookOpen(wb); }
        internal void RaiseNew(WorkbookClass wb) { if (NewWorkbook != null) NewWorkbook(wb); }

        public void Activate(WorkbookClass wb)
        {
            if (active == wb) return;
            active = wb;
            if (wb != null && WorkbookActivate != null) WorkbookActivate(wb);
        }

        internal bool Close(WorkbookClass wb, object saveChanges)
        {
            bool cancel = false;
            if (WorkbookBeforeClose != null) WorkbookBeforeClose(wb, ref cancel);
            if (cancel) return false;
            if (saveChanges is bool && (bool)saveChanges) wb.Save();
            workbooks.Remove(wb);
            if (active == wb) { active = null; Activate(workbooks.LastOrDefault()); }
            return true;
        }
    }

    public class WorkbooksImpl : Workbooks
    {
        private readonly ApplicationClass app;
        internal WorkbooksImpl(ApplicationClass app) { this.app = app; }
        public int Count { get { return app.List.Count; } }
        /// <summary>
        /// An integer index is 1-based, so 1 is the first workbook in open order. In this stub, an
        /// index or name that matches no workbook throws ArgumentOutOfRangeException or
        /// InvalidOperationException, not the COMException that Excel raises.
        /// </summary>
        public Workbook this[object Index] { get { return Index is int ? app.List[(int)Index - 1] : app.List.First(w => string.Equals(w.Name, Convert.ToString(Index), StringComparison.OrdinalIgnoreCase)); } }
        public Workbook Add(object Template)
        {
            var t = Template as string;
            var wb = app.Create(t != null && File.Exists(t) ? StandInFile.Load(t, "Excel") : null, null, false);
            app.RaiseNew(wb);
            app.Activate(wb);
            return wb;
        }
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            var path = Path.GetFullPath(Filename);
            var wb = app.List.FirstOrDefault(w => string.Equals(w.FullName, path, StringComparison.OrdinalIgnoreCase));
            if (wb == null)
            {
                if (!File.Exists(path)) throw new COMException("Sorry, we couldn't find " + path);
                wb = app.Create(StandInFile.Load(path, "Excel"), path, ReadOnly is bool && (bool)ReadOnly);
                app.RaiseOpen(wb);
            }
            app.Activate(wb);
            return wb;
        }
        public IEnumerator GetEnumerator() { return app.List.ToList().GetEnumerator(); }
    }

    /// <summary>A workbook's one window.</summary>
    public class WindowImpl : Window
    {
    }

    public class WindowsImpl : Windows
    {
        private readonly List<Window> windows;
        internal WindowsImpl(params Window[] windows) { this.windows = windows.ToList(); }
        public IEnumerator GetEnumerator() { return windows.GetEnumerator(); }
    }

    public class WorkbookClass : Workbook
    {
        private readonly ApplicationClass app;
        private readonly DocumentPropertiesImpl properties = new DocumentPropertiesImpl();
        private readonly CustomXMLPartsImpl parts = new CustomXMLPartsImpl();
        private bool hasPath;

        internal WorkbookClass(ApplicationClass app, string nameOrPath, bool hasPath, bool readOnly)
        {
            this.app = app;
            FullName = nameOrPath;
            this.hasPath = hasPath;
            ReadOnly = readOnly;
            BuiltinDocumentProperties = new DocumentPropertiesImpl();
            properties.Changed += (s, e) => Saved = false;
            parts.Changed += (s, e) => Saved = false;
        }

        /// <summary>The workbook's content as plain text (the stand-in keeps no cells).</summary>
        public string Text { get; set; } = "";

        public Application Application { get { return app; } }
        public string FullName { get; private set; }
        public string Name { get { return hasPath ? System.IO.Path.GetFileName(FullName) : FullName; } }
        public string Path { get { return hasPath ? System.IO.Path.GetDirectoryName(FullName) : ""; } }
        public bool Saved { get; set; }
        public bool ReadOnly { get; private set; }
        public object CustomDocumentProperties { get { return properties; } }
        public object BuiltinDocumentProperties { get; private set; }
        public CustomXMLParts CustomXMLParts { get { return parts; } }
        internal Window Window { get; } = new WindowImpl();
        public Windows Windows { get { return new WindowsImpl(Window); } }

        internal void Load(StandInFile file) { Text = file.Text; file.Restore(properties, parts); }

        private void Write(string path)
        {
            var file = new StandInFile { Kind = "Excel", Text = Text };
            file.Capture(properties, parts);
            file.Save(path);
        }

        public void Activate() { app.Activate(this); }
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { app.Close(this, SaveChanges); }
        public void Save()
        {
            // In this stub, an untitled workbook such as "Book1" is saved as Book1.xlsx in the
            // temp folder, while Excel saves it under its default file path.
            if (!hasPath) { FullName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), FullName + ".xlsx"); hasPath = true; }
            Write(FullName);
            Saved = true;
        }
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            var format = FileFormat is XlFileFormat ? (XlFileFormat)FileFormat : FileFormat is int ? (XlFileFormat)(int)FileFormat : XlFileFormat.xlOpenXMLWorkbook;
            var ext = format == XlFileFormat.xlOpenXMLWorkbookMacroEnabled ? ".xlsm" : format == XlFileFormat.xlOpenXMLTemplate ? ".xltx" : format == XlFileFormat.xlOpenXMLTemplateMacroEnabled ? ".xltm" : ".xlsx";
            FullName = System.IO.Path.GetFullPath(StandInFile.WithExtension(Filename as string ?? Name, ext));
            hasPath = true;
            ReadOnly = false;
            Write(FullName);
            Saved = true;
        }
        public void SaveCopyAs(object Filename) { Write(Convert.ToString(Filename)); }
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;

    public enum PpSaveAsFileType
    {
        ppSaveAsPresentation = 1,
        ppSaveAsTemplate = 5,
        ppSaveAsDefault = 11,
        ppSaveAsOpenXMLPresentation = 24,
        ppSaveAsOpenXMLPresentationMacroEnabled = 25,
        ppSaveAsOpenXMLTemplate = 26,
        ppSaveAsPDF = 32
    }

    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);
    public delegate void EApplication_NewPresentationEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationBeforeCloseEventHandler(Presentation Pres, ref bool Cancel);
    public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);

    [ComImport, Guid("3d87864c-cb65-47fd-8286-49aff0b9eb25")]
    public interface EApplication_Event
    {
        event EApplication_PresentationOpenEventHandler PresentationOpen;
        event EApplication_NewPresentationEventHandler NewPresentation;
        event EApplication_PresentationCloseEventHandler PresentationClose;
        event EApplication_PresentationBeforeCloseEventHandler PresentationBeforeClose;
        event EApplication_WindowActivateEventHandler WindowActivate;
    }

    [ComImport, Guid("e17a1824-1223-472a-bee5-aa8421aae0a0")]
    public interface DocumentWindow
    {
        Presentation Presentation { get; }
    }

    [ComImport, Guid("7e2b6c14-9f3a-4d58-a1c7-5b0e8d3f2a96")]
    public interface DocumentWindows : IEnumerable
    {
    }

    [ComImport, Guid("0bb5231d-da68-4095-82c5-e4c70f22324e")]
    public interface ProtectedViewWindow
    {
        Presentation Presentation { get; }
    }

    [ComImport, Guid("d476fef4-e74a-483c-a69d-2b32d1462a97")]
    public interface _Application
    {
        string Version { get; }
        string Name { get; }
        Presentations Presentations { get; }
        Presentation ActivePresentation { get; }
        DocumentWindow ActiveWindow { get; }
        ProtectedViewWindow ActiveProtectedViewWindow { get; }
        MsoAutomationSecurity AutomationSecurity { get; set; }
        COMAddIns COMAddIns { get; }
        CommandBars CommandBars { get; }
    }

    [ComImport, Guid("33d4a159-2909-4699-b44c-023e0c102dc0"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application, EApplication_Event
    {
    }

    [ComImport, Guid("59ecbb02-3a9d-4a3a-86fc-a018938569ee")]
    public interface Presentations : IEnumerable
    {
        int Count { get; }
        Presentation this[object Index] { get; }
        Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue);
        Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue);
    }

    [ComImport, Guid("6528c6a1-5bc0-480e-b905-4fca37491aa2"), CoClass(typeof(PresentationClass))]
    public interface Presentation
    {
        Application Application { get; }
        string Name { get; }
        string FullName { get; }
        string Path { get; }
        MsoTriState Saved { get; set; }
        MsoTriState ReadOnly { get; }
        object CustomDocumentProperties { get; }
        object BuiltInDocumentProperties { get; }
        CustomXMLParts CustomXMLParts { get; }
        DocumentWindows Windows { get; }
        void Close();
        void Save();
        void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed);
        void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed);
    }

    public class ApplicationClass : Application
    {
        private readonly List<PresentationClass> list = new List<PresentationClass>();
        private PresentationClass active;
        private int untitled;

        public ApplicationClass() { Presentations = new PresentationsImpl(this); COMAddIns = new COMAddInsImpl(); CommandBars = new CommandBarsImpl(); }

        public event EApplication_PresentationOpenEventHandler PresentationOpen;
        public event EApplication_NewPresentationEventHandler NewPresentation;
        public event EApplication_PresentationCloseEventHandler PresentationClose;
        public event EApplication_PresentationBeforeCloseEventHandler PresentationBeforeClose;
        public event EApplication_WindowActivateEventHandler WindowActivate;

        internal List<PresentationClass> List { get { return list; } }
        /// <summary>
        /// As in the Excel stub, the version is a fixed "16.0" rather than the installed one.
        /// </summary>
        public string Version { get { return "16.0"; } }
        public string Name { get { return "Microsoft PowerPoint"; } }
        public Presentations Presentations { get; private set; }
        public Presentation ActivePresentation
        {
            get { if (active == null) throw new COMException("Application (unknown member) : Invalid request.  There is no active presentation."); return active; }
        }
        public DocumentWindow ActiveWindow { get { return active == null ? null : active.Window; } }
        public ProtectedViewWindow ActiveProtectedViewWindow { get { return null; } }
        public MsoAutomationSecurity AutomationSecurity { get; set; }
        public COMAddIns COMAddIns { get; private set; }
        public CommandBars CommandBars { get; private set; }

        internal PresentationClass Create(StandInFile file, string path, bool readOnly)
        {
            var p = new PresentationClass(this, path ?? ("Presentation" + (++untitled)), path != null, readOnly);
            if (file != null) p.Load(file);
            p.Saved = MsoTriState.msoTrue;
            list.Add(p);
            return p;
        }

        internal void RaiseOpen(PresentationClass p) { if (PresentationOpen != null) PresentationOpen(p); }
        internal void RaiseNew(PresentationClass p) { if (NewPresentation != null) NewPresentation(p); }

        public void Activate(PresentationClass p)
        {
            if (active == p) return;
            active = p;
            if (p != null && WindowActivate != null) WindowActivate(p, p.Window);
        }

        internal bool Close(PresentationClass p)
        {
            bool cancel = false;
            if (PresentationBeforeClose != null) PresentationBeforeClose(p, ref cancel);
            if (cancel) return false;
            if (PresentationClose != null) PresentationClose(p);
            list.Remove(p);
            if (active == p) { active = null; Activate(list.LastOrDefault()); }
            return true;
        }
    }

    public class PresentationsImpl : Presentations
    {
        private readonly ApplicationClass app;
        internal PresentationsImpl(ApplicationClass app) { this.app = app; }
        public int Count { get { return app.List.Count; } }
        public Presentation this[object Index] { get { return Index is int ? app.List[(int)Index - 1] : app.List.First(p => string.Equals(p.Name, Convert.ToString(Index), StringComparison.OrdinalIgnoreCase)); } }
        public Presentation Add(MsoTriState WithWindow)
        {
            var p = app.Create(null, null, false);
            app.RaiseNew(p);
            if (WithWindow != MsoTriState.msoFalse) app.Activate(p);
            return p;
        }
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            var path = Path.GetFullPath(FileName);
            var p = app.List.FirstOrDefault(x => string.Equals(x.FullName, path, StringComparison.OrdinalIgnoreCase));
            if (p == null)
            {
                if (!File.Exists(path)) throw new COMException("PowerPoint could not open the file: " + path);
                p = app.Create(StandInFile.Load(path, "PowerPoint"), Untitled == MsoTriState.msoTrue ? null : path, ReadOnly == MsoTriState.msoTrue);
                app.RaiseOpen(p);
            }
            if (WithWindow != MsoTriState.msoFalse) app.Activate(p);
            return p;
        }
        public IEnumerator GetEnumerator() { return app.List.ToList().GetEnumerator(); }
    }

    public class DocumentWindowImpl : DocumentWindow
    {
        internal DocumentWindowImpl(Presentation p) { Presentation = p; }
        public Presentation Presentation { get; private set; }
    }

    public class DocumentWindowsImpl : DocumentWindows
    {
        private readonly List<DocumentWindow> windows;
        internal DocumentWindowsImpl(params DocumentWindow[] windows) { this.windows = windows.ToList(); }
        public IEnumerator GetEnumerator() { return windows.GetEnumerator(); }
    }

    public class PresentationClass : Presentation
    {
        private readonly ApplicationClass app;
        private readonly DocumentPropertiesImpl properties = new DocumentPropertiesImpl();
        private readonly CustomXMLPartsImpl parts = new CustomXMLPartsImpl();
        private bool hasPath;
        private bool readOnly;

        internal PresentationClass(ApplicationClass app, string nameOrPath, bool hasPath, bool readOnly)
        {
            this.app = app;
            FullName = nameOrPath;
            this.hasPath = hasPath;
            this.readOnly = readOnly;
            Window = new DocumentWindowImpl(this);
            BuiltInDocumentProperties = new DocumentPropertiesImpl();
            properties.Changed += (s, e) => Saved = MsoTriState.msoFalse;
            parts.Changed += (s, e) => Saved = MsoTriState.msoFalse;
        }

        internal DocumentWindow Window { get; private set; }
        public DocumentWindows Windows { get { return new DocumentWindowsImpl(Window); } }

        /// <summary>The presentation's content as plain text (the stand-in keeps no slides).</summary>
        public string Text { get; set; } = "";

        public Application Application { get { return app; } }
        public string FullName { get; private set; }
        public string Name { get { return hasPath ? System.IO.Path.GetFileName(FullName) : FullName; } }
        public string Path { get { return hasPath ? System.IO.Path.GetDirectoryName(FullName) : ""; } }
        public MsoTriState Saved { get; set; }
        public MsoTriState ReadOnly { get { return readOnly ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public object CustomDocumentProperties { get { return properties; } }
        public object BuiltInDocumentProperties { get; private set; }
        public CustomXMLParts CustomXMLParts { get { return parts; } }

        internal void Load(StandInFile file) { Text = file.Text; file.Restore(properties, parts); }

        private void Write(string path)
        {
            var file = new StandInFile { Kind = "PowerPoint", Text = Text };
            file.Capture(properties, parts);
            file.Save(path);
        }

        public void Activate() { app.Activate(this); }
        public void Close() { app.Close(this); }
        public void Save()
        {
            if (!hasPath) { FullName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), FullName + ".pptx"); hasPath = true; }
            Write(FullName);
            Saved = MsoTriState.msoTrue;
        }
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            var ext = FileFormat == PpSaveAsFileType.ppSaveAsOpenXMLPresentationMacroEnabled ? ".pptm" : FileFormat == PpSaveAsFileType.ppSaveAsOpenXMLTemplate ? ".potx" : ".pptx";
            FullName = System.IO.Path.GetFullPath(StandInFile.WithExtension(FileName, ext));
            hasPath = true;
            readOnly = false;
            Write(FullName);
            Saved = MsoTriState.msoTrue;
        }
        public void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts) { Write(FileName); }
    }
}

namespace mshtml
{
    // Stand-in for: the Internet Explorer DOM element types (mshtml) that the suite names on its IE path.
    using System.Runtime.InteropServices;

    [ComImport, Guid("6142a695-c48f-4f84-95b5-3cd16d9d70d1")]
    public interface HTMLDivElement
    {
        string className { get; set; }
        string innerText { get; set; }
    }

    [ComImport, Guid("5a921619-c509-428d-8e7f-50601117241b")]
    public interface HTMLSpanElement
    {
        string className { get; set; }
        string innerText { get; set; }
    }

    [ComImport, Guid("721d217d-5f64-4086-829c-04b74fb22f61")]
    public interface HTMLAnchorElement
    {
        string className { get; set; }
        string href { get; set; }
        string innerText { get; set; }
    }
}
