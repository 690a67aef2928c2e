// Stand-in for: the Word application and its documents (Microsoft.Office.Interop.Word ApplicationClass, DocumentClass
// and the objects they hand out), working in memory. See Word.cs for the interfaces.
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.Office.Core;

    internal static class Arg
    {
        public static bool Given(object o) { return o != null && !(o is System.Reflection.Missing); }
        public static bool Bool(object o, bool fallback) { return Given(o) ? Convert.ToBoolean(o) : fallback; }
        public static string Str(object o) { return Given(o) ? Convert.ToString(o) : null; }
    }

    public class ApplicationClass : Application
    {
        private readonly List<DocumentClass> documents = new List<DocumentClass>();
        private DocumentClass active;
        private int untitled;

        public ApplicationClass()
        {
            Documents = new DocumentsImpl(this);
            CommandBars = new CommandBarsImpl();
            COMAddIns = new COMAddInsImpl();
            Options = new OptionsImpl();
            DisplayAlerts = WdAlertLevel.wdAlertsAll;
            AutomationSecurity = MsoAutomationSecurity.msoAutomationSecurityByUI;
            Visible = true;
            Macros = new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase);
        }

        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event ApplicationEvents4_NewDocumentEventHandler NewDocument;
        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
        public event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        public event ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate;

        /// <summary>Macros the host makes available to Run, by name.</summary>
        public Dictionary<string, Func<object[], object>> Macros { get; private set; }

        internal List<DocumentClass> DocumentList { get { return documents; } }

        public Application Application { get { return this; } }
        public string Name { get { return "Microsoft Word"; } }
        /// <summary>
        /// The version is fixed at 16.0 here; Word reports the version actually installed.
        /// </summary>
        public string Version { get { return "16.0"; } }
        public bool Visible { get; set; }
        public Documents Documents { get; private set; }
        public CommandBars CommandBars { get; private set; }
        public Options Options { get; private set; }
        public WdAlertLevel DisplayAlerts { get; set; }
        public COMAddIns COMAddIns { get; private set; }
        public MsoAutomationSecurity AutomationSecurity { get; set; }
        /// <summary>
        /// Always null here, since no protected view windows exist; Word returns the active one
        /// when a file is open in Protected View.
        /// </summary>
        public ProtectedViewWindow ActiveProtectedViewWindow { get { return null; } }

        public Document ActiveDocument
        {
            get
            {
                if (active == null) throw new COMException("This command is not available because no document is open.");
                return active;
            }
        }

        public Selection Selection { get { return ((DocumentClass)ActiveDocument).SelectionObject; } }
        public Window ActiveWindow { get { return ActiveDocument.ActiveWindow; } }
        public Windows Windows { get { return new WindowsImpl(documents.Select(d => (Window)d.WindowObject)); } }

        internal DocumentClass CreateDocument(StandInFile file, string fullName, bool readOnly)
        {
            var doc = new DocumentClass(this, fullName ?? ("Document" + (++untitled)), fullName != null, readOnly);
            if (file != null) doc.Load(file);
            documents.Add(doc);
            return doc;
        }

        /// <summary>Makes a document the active one, raising WindowDeactivate, WindowActivate and DocumentChange.</summary>
        public void Activate(DocumentClass doc)
        {
            if (active == doc) return;
            var previous = active;
            active = doc;
            if (previous != null && WindowDeactivate != null) WindowDeactivate(previous, previous.WindowObject);
            if (doc != null && WindowActivate != null) WindowActivate(doc, doc.WindowObject);
            if (DocumentChange != null) DocumentChange();
        }

        internal void RaiseNewDocument(DocumentClass doc) { if (NewDocument != null) NewDocument(doc); }
        internal void RaiseDocumentOpen(DocumentClass doc) { if (DocumentOpen != null) DocumentOpen(doc); }

        internal bool RaiseBeforeSave(DocumentClass doc, bool saveAsUI)
        {
            bool cancel = false;
            if (DocumentBeforeSave != null) DocumentBeforeSave(doc, ref saveAsUI, ref cancel);
            return !cancel;
        }

        internal bool CloseDocument(DocumentClass doc, object saveChanges)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null) DocumentBeforeClose(doc, ref cancel);
            if (cancel) return false;
            // Only a SaveChanges of -1 or true saves first; -2, which makes Word prompt the user,
            // closes without saving and without a prompt here, and DisplayAlerts is never
            // consulted.
            if (Arg.Given(saveChanges) && Convert.ToInt32(saveChanges is bool ? ((bool)saveChanges ? -1 : 0) : saveChanges) == -1 && !doc.Saved) doc.Save();
            documents.Remove(doc);
            if (active == doc)
            {
                active = null;
                Activate(documents.LastOrDefault());
            }
            return true;
        }

        public Document CompareDocuments(Document OriginalDocument, Document RevisedDocument, WdCompareDestination Destination, WdGranularity Granularity, bool CompareFormatting, bool CompareCaseChanges, bool CompareWhitespace, bool CompareTables, bool CompareHeaders, bool CompareFootnotes, bool CompareTextboxes, bool CompareFields, bool CompareComments, bool CompareMoves, string RevisedAuthor, bool IgnoreAllComparisonWarnings)
        {
            // The comparison document shows the revised text; revisions are not tracked by the stand-in.
            var result = CreateDocument(null, null, false);
            // Destination, Granularity and the Compare flags are ignored, and the result is always
            // a new untitled document, whereas Word can also mark the differences in the original
            // or the revised document.
            result.ReplaceText(0, 0, RevisedDocument.Content.Text);
            Activate(result);
            return result;
        }

        public object Run(string MacroName, ref object varg1, ref object varg2, ref object varg3)
        {
            Func<object[], object> macro;
            if (!Macros.TryGetValue(MacroName, out macro)) throw new COMException("Unable to run the specified macro: " + MacroName);
            // Macros come only from the Macros dictionary the host fills, not from templates or
            // documents as in Word; missing or null arguments are dropped, so a later argument
            // shifts left instead of keeping its position.
            return macro(new[] { varg1, varg2, varg3 }.Where(Arg.Given).ToArray());
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // Quit only closes the documents: one whose DocumentBeforeClose handler cancels stays
            // open, and the application object keeps working afterwards, whereas Word's process
            // ends.
            foreach (var d in documents.ToList()) CloseDocument(d, SaveChanges);
        }
    }

    public class DocumentsImpl : Documents
    {
        private readonly ApplicationClass app;
        internal DocumentsImpl(ApplicationClass app) { this.app = app; }

        public int Count { get { return app.DocumentList.Count; } }

        public Document Item(ref object Index)
        {
            // An integer index out of range throws ArgumentOutOfRangeException here, rather than
            // the COMException that Word raises.
            if (Index is int) return app.DocumentList[(int)Index - 1];
            var name = Convert.ToString(Index);
            var doc = app.DocumentList.FirstOrDefault(d => string.Equals(d.FullName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            if (doc == null) throw new COMException("The requested member of the collection does not exist.");
            return doc;
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            var template = Arg.Str(Template);
            // A bare file name is looked up in the user templates folder, as Word does.
            if (template != null && template.IndexOfAny(new[] { '/', '\\' }) < 0)
                template = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Templates", template);
            // A template that does not exist gives a blank document here, whereas Word raises an
            // error.
            var file = template != null && File.Exists(template) ? StandInFile.Load(template, "Word") : null;
            var doc = app.CreateDocument(file, null, false);
            doc.Saved = true;
            app.RaiseNewDocument(doc);
            if (Arg.Bool(Visible, true)) app.Activate(doc);
            return doc;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            var path = Path.GetFullPath(Arg.Str(FileName));
            var doc = app.DocumentList.FirstOrDefault(d => string.Equals(d.FullName, path, StringComparison.OrdinalIgnoreCase));
            if (doc == null)
            {
                if (!File.Exists(path)) throw new COMException("Sorry, we couldn't find your file: " + path);
                // The password, Format, Encoding and Revert arguments are ignored here, while Word
                // uses them to open protected or converted files.
                doc = app.CreateDocument(StandInFile.Load(path, "Word"), path, Arg.Bool(ReadOnly, false));
                doc.Saved = true;
                app.RaiseDocumentOpen(doc);
            }
            if (Arg.Bool(Visible, true)) app.Activate(doc);
            return doc;
        }

        public IEnumerator GetEnumerator() { return app.DocumentList.ToList().GetEnumerator(); }
    }

    public class DocumentClass : Document
    {
        private readonly ApplicationClass app;
        private readonly StringBuilder text = new StringBuilder();
        private readonly List<RangeImpl> tracked = new List<RangeImpl>();
        internal readonly List<BookmarkImpl> BookmarkList = new List<BookmarkImpl>();
        internal readonly List<ContentControlImpl> ContentControlList = new List<ContentControlImpl>();
        internal readonly List<HyperlinkImpl> HyperlinkList = new List<HyperlinkImpl>();
        internal readonly List<InlineShapeImpl> ShapeList = new List<InlineShapeImpl>();
        private readonly DocumentPropertiesImpl properties = new DocumentPropertiesImpl();
        private readonly CustomXMLPartsImpl parts = new CustomXMLPartsImpl();
        private ContentControlImpl currentControl;

        internal DocumentClass(ApplicationClass app, string nameOrPath, bool hasPath, bool readOnly)
        {
            this.app = app;
            if (hasPath) FullName = nameOrPath; else FullName = nameOrPath;
            HasPath = hasPath;
            ReadOnly = readOnly;
            CompatibilityMode = (int)WdCompatibilityMode.wdCurrent;
            SelectionObject = new SelectionImpl(this, Track(new RangeImpl(this, 0, 0)));
            WindowObject = new WindowImpl(this);
            BuiltInDocumentProperties = new DocumentPropertiesImpl();
            PageSetup = new PageSetupImpl();
            properties.Changed += (s, e) => Saved = false;
            parts.Changed += (s, e) => Saved = false;
        }

        public event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;
        public event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;
        public event DocumentEvents2_ContentControlBeforeDeleteEventHandler ContentControlBeforeDelete;
        public event DocumentEvents2_ContentControlAfterAddEventHandler ContentControlAfterAdd;

        internal SelectionImpl SelectionObject { get; private set; }
        internal WindowImpl WindowObject { get; private set; }
        internal bool HasPath { get; private set; }
        internal string TextValue { get { return text.ToString(); } }

        public Application Application { get { return app; } }
        public string FullName { get; private set; }
        public string Name { get { return HasPath ? System.IO.Path.GetFileName(FullName) : FullName; } }
        public string Path { get { return HasPath ? System.IO.Path.GetDirectoryName(FullName) : ""; } }
        public bool Saved { get; set; }
        public bool ReadOnly { get; private set; }
        public bool TrackRevisions { get; set; }
        public int CompatibilityMode { get; private set; }
        /// <summary>The format of the document's file, read from its extension as SaveTo writes it.</summary>
        public int SaveFormat
        {
            get
            {
                switch (System.IO.Path.GetExtension(FullName).ToLowerInvariant())
                {
                    case ".dotx": return (int)WdSaveFormat.wdFormatXMLTemplate;
                    case ".dotm": return (int)WdSaveFormat.wdFormatXMLTemplateMacroEnabled;
                    case ".docm": return (int)WdSaveFormat.wdFormatXMLDocumentMacroEnabled;
                    case ".doc": return (int)WdSaveFormat.wdFormatDocument;
                    default: return (int)WdSaveFormat.wdFormatXMLDocument;
                }
            }
        }
        public Window ActiveWindow { get { return WindowObject; } }
        public Windows Windows { get { return new WindowsImpl(new Window[] { WindowObject }); } }
        public Range Content { get { return new RangeImpl(this, 0, text.Length); } }
        public Bookmarks Bookmarks { get { return new BookmarksImpl(this, null); } }
        public ContentControls ContentControls { get { return new ContentControlsImpl(this, null); } }
        public object CustomDocumentProperties { get { return properties; } }
        public object BuiltInDocumentProperties { get; private set; }
        public CustomXMLParts CustomXMLParts { get { return parts; } }
        public Sections Sections { get { return new SectionsImpl(this); } }
        public Paragraphs Paragraphs { get { return new ParagraphsImpl(this, 0, text.Length); } }
        public StoryRanges StoryRanges { get { return new StoryRangesImpl(new Range[] { Content }); } }
        public Tables Tables { get { return new EmptyCollection(); } }
        public TablesOfContents TablesOfContents { get { return new EmptyCollection(); } }
        public Revisions Revisions { get { return new EmptyCollection(); } }
        public PageSetup PageSetup { get; set; }

        internal RangeImpl Track(RangeImpl range) { tracked.Add(range); return range; }
        internal void Untrack(RangeImpl range) { tracked.Remove(range); }

        /// <summary>Replaces characters start..end with value; ranges held by bookmarks, controls and the selection move with the text.</summary>
        internal void ReplaceText(int start, int end, string value)
        {
            value = value ?? "";
            start = Math.Max(0, Math.Min(start, text.Length));
            end = Math.Max(start, Math.Min(end, text.Length));
            text.Remove(start, end - start).Insert(start, value);
            int delta = value.Length - (end - start);
            foreach (var r in tracked)
            {
                if (r.StartValue >= end) r.StartValue += delta;
                else if (r.StartValue > start) r.StartValue = start;
                if (r.EndValue >= end) r.EndValue += delta;
                else if (r.EndValue > start) r.EndValue = start + value.Length;
            }
            Saved = false;
        }

        /// <summary>Word counts a content control's start and end marks as a character each in the document's positions
        /// (Range.End + 1 is past the control); they stand in the text as these two characters, which no Text shows.</summary>
        internal const char StartMark = '\uE000', EndMark = '\uE001';
        internal static string Plain(string value) { return value.Replace(StartMark.ToString(), "").Replace(EndMark.ToString(), ""); }

        internal string Substring(int start, int end)
        {
            start = Math.Max(0, Math.Min(start, text.Length));
            end = Math.Max(start, Math.Min(end, text.Length));
            return text.ToString(start, end - start);
        }

        internal int Length { get { return text.Length; } }

        /// <summary>Moves the selection; entering or leaving a content control raises its events.</summary>
        internal void SelectRange(int start, int end)
        {
            var next = ContentControlList.Where(c => c.RangeObject.StartValue <= start && end <= c.RangeObject.EndValue)
                .OrderBy(c => c.RangeObject.EndValue - c.RangeObject.StartValue).FirstOrDefault();
            if (next != currentControl)
            {
                if (currentControl != null && ContentControlOnExit != null)
                {
                    bool cancel = false;
                    ContentControlOnExit(currentControl, ref cancel);
                    if (cancel) return;
                }
                currentControl = next;
                if (next != null && ContentControlOnEnter != null) ContentControlOnEnter(next);
            }
            SelectionObject.RangeObject.StartValue = start;
            SelectionObject.RangeObject.EndValue = end;
        }

        internal ContentControlImpl AddContentControl(WdContentControlType type, RangeImpl range)
        {
            int start = range.StartValue, end = range.EndValue;
            ReplaceText(end, end, EndMark.ToString());
            ReplaceText(start, start, StartMark.ToString());
            var control = new ContentControlImpl(this, Track(new RangeImpl(this, start + 1, end + 1)), type);
            ContentControlList.Add(control);
            Saved = false;
            if (ContentControlAfterAdd != null) ContentControlAfterAdd(control, false);
            return control;
        }

        internal void DeleteContentControl(ContentControlImpl control, bool deleteContents)
        {
            if (ContentControlBeforeDelete != null) ContentControlBeforeDelete(control, false);
            ContentControlList.Remove(control);
            if (currentControl == control) currentControl = null;
            if (deleteContents) ReplaceText(control.RangeObject.StartValue, control.RangeObject.EndValue, "");
            int s = control.RangeObject.StartValue, e = control.RangeObject.EndValue;
            if (e < text.Length && text[e] == EndMark) ReplaceText(e, e + 1, "");
            if (s > 0 && text[s - 1] == StartMark) ReplaceText(s - 1, s, "");
            Untrack(control.RangeObject);
            Saved = false;
        }

        internal BookmarkImpl AddBookmark(string name, RangeImpl range)
        {
            BookmarkList.RemoveAll(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
            var bookmark = new BookmarkImpl(this, name, Track(new RangeImpl(this, range.StartValue, range.EndValue)));
            BookmarkList.Add(bookmark);
            Saved = false;
            return bookmark;
        }

        internal void Load(StandInFile file)
        {
            ReplaceText(0, text.Length, file.Text);
            file.Restore(properties, parts);
            foreach (var b in file.Bookmarks) AddBookmark(b.Item1, new RangeImpl(this, b.Item2, b.Item3));
            foreach (var c in file.ContentControls)
            {
                var control = new ContentControlImpl(this, Track(new RangeImpl(this, c.Item4, c.Item5)), (WdContentControlType)c.Item3) { Tag = c.Item1, Title = c.Item2 };
                control.PlaceholderValue = c.Item6;
                ContentControlList.Add(control);
            }
        }

        internal StandInFile ToFile()
        {
            var file = new StandInFile { Kind = "Word", Text = text.ToString() };
            file.Capture(properties, parts);
            foreach (var b in BookmarkList) file.Bookmarks.Add(Tuple.Create(b.Name, b.RangeObject.StartValue, b.RangeObject.EndValue));
            foreach (var c in ContentControlList)
                file.ContentControls.Add(Tuple.Create(c.Tag, c.Title, (int)c.Type, c.RangeObject.StartValue, c.RangeObject.EndValue, c.PlaceholderValue));
            return file;
        }

        public void Activate() { app.Activate(this); }

        public void Select() { SelectRange(0, text.Length); }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { app.CloseDocument(this, SaveChanges); }

        public void Save()
        {
            if (!app.RaiseBeforeSave(this, !HasPath)) return;
            if (!HasPath)
            {
                // Word would ask for a name; the stand-in saves an untitled document in the temp folder.
                FullName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), FullName + ".docx");
                HasPath = true;
            }
            WriteTo(FullName);
        }

        private void WriteTo(string path)
        {
            ToFile().Save(path);
            Saved = true;
        }

        private void SaveTo(object fileName, object fileFormat)
        {
            if (!app.RaiseBeforeSave(this, false)) return;
            var name = Arg.Str(fileName) ?? (HasPath ? FullName : Name);
            var format = Arg.Given(fileFormat) ? (WdSaveFormat)Convert.ToInt32(fileFormat) : WdSaveFormat.wdFormatXMLDocument;
            string ext;
            switch (format)
            {
                case WdSaveFormat.wdFormatXMLTemplate: ext = ".dotx"; break;
                case WdSaveFormat.wdFormatXMLTemplateMacroEnabled: ext = ".dotm"; break;
                case WdSaveFormat.wdFormatXMLDocumentMacroEnabled: ext = ".docm"; break;
                case WdSaveFormat.wdFormatDocument: ext = ".doc"; break;
                case WdSaveFormat.wdFormatPDF: ext = ".pdf"; break;
                default: ext = ".docx"; break;
            }
            FullName = System.IO.Path.GetFullPath(StandInFile.WithExtension(name, ext));
            HasPath = true;
            ReadOnly = false;
            WriteTo(FullName);
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // All arguments besides FileName and FileFormat are ignored, so a Password or
            // WritePassword does not protect the written file as it would in Word.
            SaveTo(FileName, FileFormat);
        }

        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            if (Arg.Given(CompatibilityMode)) this.CompatibilityMode = Convert.ToInt32(CompatibilityMode);
            SaveTo(FileName, FileFormat);
        }

        public Range Range(ref object Start, ref object End)
        {
            int s = Arg.Given(Start) ? Convert.ToInt32(Start) : 0;
            int e = Arg.Given(End) ? Convert.ToInt32(End) : text.Length;
            return new RangeImpl(this, s, e);
        }

        public void RemoveDocumentInformation(WdRemoveDocInfoType RemoveDocInfoType)
        {
            // Only document properties are removed, and only for wdRDIDocumentProperties or
            // wdRDIAll; comments, revisions and personal information that Word would strip are
            // left in place, though the document is still marked unsaved.
            if (RemoveDocInfoType == WdRemoveDocInfoType.wdRDIDocumentProperties || RemoveDocInfoType == WdRemoveDocInfoType.wdRDIAll)
                foreach (DocumentProperty p in properties) p.Delete();
            Saved = false;
        }

        public void SetCompatibilityMode(int Mode) { CompatibilityMode = Mode; }
    }

    public class WindowImpl : Window
    {
        private readonly DocumentClass doc;
        internal WindowImpl(DocumentClass doc) { this.doc = doc; View = new ViewImpl(); }
        public Selection Selection { get { return doc.SelectionObject; } }
        /// <summary>
        /// Setting the caption is ignored here; Word shows the new caption in the window title.
        /// </summary>
        public string Caption { get { return doc.Name; } set { } }
        public View View { get; private set; }
        public Document Document { get { return doc; } }
        public void Activate() { doc.Activate(); }
        public void SetFocus() { doc.Activate(); }
    }

    public class WindowsImpl : Windows
    {
        private readonly List<Window> windows;
        internal WindowsImpl(IEnumerable<Window> windows) { this.windows = windows.ToList(); }
        public int Count { get { return windows.Count; } }
        public Window get_Item(ref object Index) { return windows[Convert.ToInt32(Index) - 1]; }
        public IEnumerator GetEnumerator() { return windows.GetEnumerator(); }
    }

    public class ViewImpl : View
    {
        public int Type { get; set; }
        public bool ShowAll { get; set; }
    }

    public class OptionsImpl : Options
    {
        public bool SaveNormalPrompt { get; set; }
        public bool ConfirmConversions { get; set; }
    }

    public class PageSetupImpl : PageSetup
    {
        /// <summary>
        /// A fixed A4 page with one-inch margins, in points; Word takes these from the document's
        /// template.
        /// </summary>
        public float TopMargin { get; set; } = 72;
        public float BottomMargin { get; set; } = 72;
        public float LeftMargin { get; set; } = 72;
        public float RightMargin { get; set; } = 72;
        public float PageWidth { get; set; } = 595;
        public float PageHeight { get; set; } = 842;
    }

    public class FontImpl : Font
    {
        public string Name { get; set; } = "Calibri";
        public string NameAscii { get; set; } = "Calibri";
        public string NameOther { get; set; } = "Calibri";
        public string NameBi { get; set; } = "Calibri";
        public float Size { get; set; } = 11;
        public float SizeBi { get; set; } = 11;
        public WdColor Color { get; set; } = WdColor.wdColorAutomatic;
        public int Bold { get; set; }
        public int Italic { get; set; }
        public int Underline { get; set; }
    }

    public class RangeImpl : Range
    {
        private readonly DocumentClass doc;
        internal int StartValue;
        internal int EndValue;
        private Font font;

        internal RangeImpl(DocumentClass doc, int start, int end)
        {
            this.doc = doc;
            StartValue = Math.Max(0, Math.Min(start, doc.Length));
            EndValue = Math.Max(StartValue, Math.Min(end, doc.Length));
        }

        public Document Document { get { return doc; } }
        public Application Application { get { return doc.Application; } }
        public string Text
        {
            get { return DocumentClass.Plain(doc.Substring(StartValue, EndValue)); }
            set { int s = StartValue; doc.ReplaceText(StartValue, EndValue, value); StartValue = s; EndValue = s + (value ?? "").Length; }
        }
        public int Start { get { return StartValue; } set { StartValue = value; if (EndValue < value) EndValue = value; } }
        public int End { get { return EndValue; } set { EndValue = value; if (StartValue > value) StartValue = value; } }
        /// <summary>
        /// Each Range object keeps its own Font, made on first use with fixed defaults and never
        /// stored in the document, so a new Range over the same text shows the defaults again,
        /// unlike Word, where the font belongs to the text.
        /// </summary>
        public Font Font { get { return font ?? (font = new FontImpl()); } set { font = value; } }
        public Range FormattedText
        {
            get { return new RangeImpl(doc, StartValue, EndValue); }
            set { Text = value == null ? "" : value.Text; }
        }
        public ContentControls ContentControls { get { return new ContentControlsImpl(doc, this); } }
        public ContentControl ParentContentControl
        {
            get
            {
                return doc.ContentControlList.Where(c => c.RangeObject.StartValue <= StartValue && EndValue <= c.RangeObject.EndValue)
                    .OrderBy(c => c.RangeObject.EndValue - c.RangeObject.StartValue).FirstOrDefault();
            }
        }
        public Bookmarks Bookmarks { get { return new BookmarksImpl(doc, this); } }
        public Sections Sections { get { return new SectionsImpl(doc); } }
        public Paragraphs Paragraphs { get { return new ParagraphsImpl(doc, StartValue, EndValue); } }
        public Tables Tables { get { return new EmptyCollection(); } }
        public Footnotes Footnotes { get { return new EmptyCollection(); } }
        public Revisions Revisions { get { return new EmptyCollection(); } }
        public InlineShapes InlineShapes { get { return new InlineShapesImpl(doc, this); } }
        public Hyperlinks Hyperlinks { get { return new HyperlinksImpl(doc, this); } }
        public Find Find { get { return new FindImpl(this); } }
        public Range Duplicate { get { return new RangeImpl(doc, StartValue, EndValue); } }
        /// <summary>The stand-in keeps the main text story alone.</summary>
        public WdStoryType StoryType { get { return WdStoryType.wdMainTextStory; } }
        /// <summary>
        /// The style is kept on this Range object alone and is lost with it, whereas Word applies
        /// it to the text.
        /// </summary>
        public object Style { get; set; }

        internal bool Contains(RangeImpl r) { return StartValue <= r.StartValue && r.EndValue <= EndValue; }

        public void Select() { doc.SelectRange(StartValue, EndValue); }
        public void SetRange(int Start, int End) { StartValue = Start; EndValue = Math.Max(Start, End); }
        public bool InRange(Range Range) { return Range.Start <= StartValue && EndValue <= Range.End; }

        public void Collapse(ref object Direction)
        {
            if (Arg.Given(Direction) && Convert.ToInt32(Direction) == (int)WdCollapseDirection.wdCollapseEnd) StartValue = EndValue;
            else EndValue = StartValue;
        }

        public void InsertAfter(string Text) { int s = StartValue; doc.ReplaceText(EndValue, EndValue, Text); StartValue = s; EndValue = EndValue < s ? s : EndValue; EndValueAfterInsert(Text); }

        private void EndValueAfterInsert(string inserted)
        {
            // A range that was collapsed at the insertion point does not move with the text; extend it to cover it.
            if (doc.Substring(StartValue, EndValue).Length < (inserted ?? "").Length) EndValue = StartValue + (inserted ?? "").Length;
        }

        public void InsertBefore(string Text) { int s = StartValue, e = EndValue; doc.ReplaceText(s, s, Text); StartValue = s; EndValue = e + (Text ?? "").Length; }
        public void InsertParagraphBefore() { InsertBefore("\r"); }
        public void InsertParagraphAfter() { InsertAfter("\r"); }

        public void InsertBreak(ref object Type)
        {
            int type = Arg.Given(Type) ? Convert.ToInt32(Type) : (int)WdBreakType.wdPageBreak;
            Text = type == (int)WdBreakType.wdLineBreak ? "\v" : "\f";
        }

        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            // Only the file's text arrives; its bookmarks and content controls are left out,
            // unlike Word, which inserts them along with the content.
            Text = DocumentClass.Plain(StandInFile.Load(FileName, "Word").Text);
        }

        public int Delete(ref object Unit, ref object Count)
        {
            // Unit and Count are ignored: a collapsed range deletes nothing and returns 0 here,
            // while Word deletes the next character.
            int n = EndValue - StartValue;
            doc.ReplaceText(StartValue, EndValue, "");
            EndValue = StartValue;
            return n;
        }
    }

    public class SelectionImpl : Selection
    {
        private readonly DocumentClass doc;
        internal readonly RangeImpl RangeObject;
        internal SelectionImpl(DocumentClass doc, RangeImpl range) { this.doc = doc; RangeObject = range; }
        public Range Range { get { return new RangeImpl(doc, RangeObject.StartValue, RangeObject.EndValue); } }
        public Document Document { get { return doc; } }
        public WdSelectionType Type { get { return RangeObject.StartValue == RangeObject.EndValue ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal; } }
        public string Text { get { return RangeObject.Text; } set { RangeObject.Text = value; } }
        public int Start { get { return RangeObject.StartValue; } set { doc.SelectRange(value, Math.Max(value, RangeObject.EndValue)); } }
        public int End { get { return RangeObject.EndValue; } set { doc.SelectRange(Math.Min(value, RangeObject.StartValue), value); } }
        public Font Font { get { return RangeObject.Font; } set { RangeObject.Font = value; } }
        public Hyperlinks Hyperlinks { get { return new HyperlinksImpl(doc, RangeObject); } }
        public ContentControls ContentControls { get { return new ContentControlsImpl(doc, RangeObject); } }
        public void TypeText(string Text) { RangeObject.Text = Text; RangeObject.StartValue = RangeObject.EndValue; }
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            RangeObject.InsertFile(FileName, ref Range, ref ConfirmConversions, ref Link, ref Attachment);
            RangeObject.StartValue = RangeObject.EndValue; // Word leaves the insertion point after the inserted content
        }
        public void Collapse(ref object Direction) { RangeObject.Collapse(ref Direction); }
        public void InsertAfter(string Text) { RangeObject.InsertAfter(Text); }
        public void InsertBefore(string Text) { RangeObject.InsertBefore(Text); }
        public void SetRange(int Start, int End) { doc.SelectRange(Start, End); }
        public void Select() { }
    }

    public class BuildingBlockImpl : BuildingBlock
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ContentControlImpl : ContentControl
    {
        private static int nextId = 1000;
        private readonly DocumentClass doc;
        internal readonly RangeImpl RangeObject;
        private readonly BuildingBlockImpl placeholder = new BuildingBlockImpl();

        internal ContentControlImpl(DocumentClass doc, RangeImpl range, WdContentControlType type)
        {
            this.doc = doc;
            RangeObject = range;
            Type = type;
            ID = (++nextId).ToString();
        }

        internal string PlaceholderValue { get { return placeholder.Value; } set { placeholder.Value = value; } }

        public string ID { get; private set; }
        public string Tag { get; set; }
        public string Title { get; set; }
        public WdContentControlType Type { get; set; }
        public Range Range { get { return RangeObject; } }
        public BuildingBlock PlaceholderText { get { return placeholder; } }
        /// <summary>An empty control, or one whose range holds just its placeholder text, shows the placeholder.</summary>
        public bool ShowingPlaceholderText { get { return RangeObject.StartValue == RangeObject.EndValue || RangeObject.Text == placeholder.Value; } }
        /// <summary>
        /// The locks are only stored: Delete and Text changes go ahead on a locked control here,
        /// whereas Word raises an error.
        /// </summary>
        public bool LockContentControl { get; set; }
        public bool LockContents { get; set; }
        public bool Temporary { get; set; }
        public ContentControl ParentContentControl
        {
            get
            {
                return doc.ContentControlList.Where(c => c != this && c.RangeObject.Contains(RangeObject))
                    .OrderBy(c => c.RangeObject.EndValue - c.RangeObject.StartValue).FirstOrDefault();
            }
        }

        public void SetPlaceholderText(BuildingBlock BuildingBlock, Range Range, ref object Text)
        {
            bool showing = ShowingPlaceholderText;
            placeholder.Value = Arg.Given(Text) ? Convert.ToString(Text) : BuildingBlock != null ? BuildingBlock.Value : Range != null ? Range.Text : "";
            // The placeholder text the control shows is in the document, inside the control's range.
            if (showing) RangeObject.Text = placeholder.Value;
        }

        public void Delete(bool DeleteContents) { doc.DeleteContentControl(this, DeleteContents); }
    }

    public class ContentControlsImpl : ContentControls
    {
        private readonly DocumentClass doc;
        private readonly RangeImpl scope;
        internal ContentControlsImpl(DocumentClass doc, RangeImpl scope) { this.doc = doc; this.scope = scope; }

        private List<ContentControlImpl> Items
        {
            get { return doc.ContentControlList.Where(c => scope == null || scope.Contains(c.RangeObject)).OrderBy(c => c.RangeObject.StartValue).ToList(); }
        }

        public int Count { get { return Items.Count; } }
        public ContentControl this[object Index] { get { return Items[Convert.ToInt32(Index) - 1]; } }

        public ContentControl Add(WdContentControlType Type, ref object Range)
        {
            var range = Range as RangeImpl ?? scope ?? doc.SelectionObject.RangeObject;
            return doc.AddContentControl(Type, range);
        }

        public IEnumerator GetEnumerator() { return Items.Cast<ContentControl>().GetEnumerator(); }
    }

    public class BookmarkImpl : Bookmark
    {
        private readonly DocumentClass doc;
        internal readonly RangeImpl RangeObject;
        internal BookmarkImpl(DocumentClass doc, string name, RangeImpl range) { this.doc = doc; Name = name; RangeObject = range; }
        public string Name { get; private set; }
        public Range Range { get { return new RangeImpl(doc, RangeObject.StartValue, RangeObject.EndValue); } }
        public int Start { get { return RangeObject.StartValue; } set { RangeObject.Start = value; } }
        public int End { get { return RangeObject.EndValue; } set { RangeObject.End = value; } }
        public void Delete() { doc.BookmarkList.Remove(this); doc.Untrack(RangeObject); doc.Saved = false; }
        public void Select() { RangeObject.Select(); }
    }

    public class BookmarksImpl : Bookmarks
    {
        private readonly DocumentClass doc;
        private readonly RangeImpl scope;
        internal BookmarksImpl(DocumentClass doc, RangeImpl scope) { this.doc = doc; this.scope = scope; }

        private List<BookmarkImpl> Items { get { return doc.BookmarkList.Where(b => scope == null || scope.Contains(b.RangeObject)).ToList(); } }

        public int Count { get { return Items.Count; } }

        public Bookmark this[object Index]
        {
            get
            {
                if (Index is int) return Items[(int)Index - 1];
                var found = Items.FirstOrDefault(b => string.Equals(b.Name, Convert.ToString(Index), StringComparison.OrdinalIgnoreCase));
                if (found == null) throw new COMException("The requested member of the collection does not exist.");
                return found;
            }
        }

        public Bookmark Add(string Name, ref object Range)
        {
            var range = Range as RangeImpl ?? scope ?? doc.SelectionObject.RangeObject;
            // Any name is accepted here, including ones with spaces or a leading digit, which Word
            // rejects as bad bookmark names.
            return doc.AddBookmark(Name, range);
        }

        public bool Exists(string Name) { return Items.Any(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase)); }

        public IEnumerator GetEnumerator() { return Items.Cast<Bookmark>().GetEnumerator(); }
    }

    public class HeaderFooterImpl : HeaderFooter
    {
        /// <summary>
        /// A header's range is an empty range at the start of the main text, so text written to it
        /// lands in the document body, unlike Word's separate header and footer stories.
        /// </summary>
        internal HeaderFooterImpl(DocumentClass doc) { Range = new RangeImpl(doc, 0, 0); }
        public Range Range { get; private set; }
        public bool Exists { get; set; }
    }

    public class HeadersFootersImpl : HeadersFooters
    {
        private readonly Dictionary<WdHeaderFooterIndex, HeaderFooter> items = new Dictionary<WdHeaderFooterIndex, HeaderFooter>();
        private readonly DocumentClass doc;
        internal HeadersFootersImpl(DocumentClass doc) { this.doc = doc; }
        public int Count { get { return 3; } }
        public HeaderFooter this[WdHeaderFooterIndex Index]
        {
            get { HeaderFooter h; if (!items.TryGetValue(Index, out h)) items[Index] = h = new HeaderFooterImpl(doc); return h; }
        }
        public IEnumerator GetEnumerator()
        {
            return new[] { WdHeaderFooterIndex.wdHeaderFooterPrimary, WdHeaderFooterIndex.wdHeaderFooterFirstPage, WdHeaderFooterIndex.wdHeaderFooterEvenPages }.Select(i => this[i]).GetEnumerator();
        }
    }

    /// <summary>The stand-in document is one section.</summary>
    public class SectionImpl : Section
    {
        private readonly DocumentClass doc;
        internal SectionImpl(DocumentClass doc) { this.doc = doc; Headers = new HeadersFootersImpl(doc); Footers = new HeadersFootersImpl(doc); }
        public Range Range { get { return doc.Content; } }
        public HeadersFooters Headers { get; private set; }
        public HeadersFooters Footers { get; private set; }
        public PageSetup PageSetup { get { return doc.PageSetup; } set { doc.PageSetup = value; } }
    }

    public class SectionsImpl : Sections
    {
        private readonly DocumentClass doc;
        internal SectionsImpl(DocumentClass doc) { this.doc = doc; }
        /// <summary>
        /// Count stays 1 even after Add inserts a section break character, and every Section object
        /// sees the whole document, whereas Word adds a new section after each break.
        /// </summary>
        public int Count { get { return 1; } }
        public Section First { get { return new SectionImpl(doc); } }
        public Section Last { get { return new SectionImpl(doc); } }
        public Section this[int Index] { get { return new SectionImpl(doc); } }
        public Section Add(ref object Range, ref object Start)
        {
            var range = Range as RangeImpl ?? new RangeImpl(doc, doc.Length, doc.Length);
            range.Text = "\f";
            return new SectionImpl(doc);
        }
        public IEnumerator GetEnumerator() { yield return new SectionImpl(doc); }
    }

    public class ParagraphImpl : Paragraph
    {
        private readonly ParagraphsImpl owner;
        private readonly int index;
        internal ParagraphImpl(ParagraphsImpl owner, int index, Range range) { this.owner = owner; this.index = index; Range = range; }
        public Range Range { get; private set; }
        public Paragraph Next(ref object Count) { int n = Arg.Given(Count) ? Convert.ToInt32(Count) : 1; return owner.At(index + n); }
        public Paragraph Previous(ref object Count) { int n = Arg.Given(Count) ? Convert.ToInt32(Count) : 1; return owner.At(index - n); }
    }

    /// <summary>Paragraphs are the runs of text ending in a paragraph mark (\r).</summary>
    public class ParagraphsImpl : Paragraphs
    {
        private readonly List<ParagraphImpl> items = new List<ParagraphImpl>();

        internal ParagraphsImpl(DocumentClass doc, int start, int end)
        {
            var text = doc.TextValue;
            int s = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\r')
                {
                    int e = Math.Min(i + 1, text.Length);
                    if (e > start && s < end || (text.Length == 0)) items.Add(new ParagraphImpl(this, items.Count, new RangeImpl(doc, s, e)));
                    s = i + 1;
                    if (i == text.Length || s >= text.Length) break;
                }
            }
        }

        internal Paragraph At(int index) { return index >= 0 && index < items.Count ? items[index] : null; }
        public int Count { get { return items.Count; } }
        public Paragraph First { get { return At(0); } }
        public Paragraph Last { get { return At(items.Count - 1); } }
        public Paragraph this[int Index] { get { return items[Index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class StoryRangesImpl : StoryRanges
    {
        private readonly List<Range> ranges;
        internal StoryRangesImpl(IEnumerable<Range> ranges) { this.ranges = ranges.ToList(); }
        public int Count { get { return ranges.Count; } }
        public IEnumerator GetEnumerator() { return ranges.GetEnumerator(); }
    }

    /// <summary>The stand-in keeps no tables, footnotes, revisions or tables of contents.</summary>
    public class EmptyCollection : Tables, TablesOfContents, Footnotes, Revisions, Rows, Cells
    {
        public int Count { get { return 0; } }
        public void AcceptAll() { }
        public void RejectAll() { }
        public IEnumerator GetEnumerator() { yield break; }
    }

    public class InlineShapeImpl : InlineShape
    {
        internal InlineShapeImpl(Range range, string fileName)
        {
            Range = range;
            FileName = fileName;
            Width = 100;
            Height = 100;
            try
            {
                // Width and Height come from the image's pixel counts, or 100 when it cannot be
                // loaded, while Word gives sizes in points.
                using (var image = System.Drawing.Image.FromFile(fileName)) { Width = image.Width; Height = image.Height; }
            }
            catch (Exception) { }
        }
        public Range Range { get; private set; }
        public string FileName { get; private set; }
        public float Width { get; set; }
        public float Height { get; set; }
        /// <summary>The picture becomes a floating shape anchored where it stood, with the same size.</summary>
        public Shape ConvertToShape() { return new ShapeImpl { Width = Width, Height = Height, Anchor = Range }; }
    }

    public class ShapeImpl : Shape
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public Range Anchor { get; internal set; }
    }

    public class InlineShapesImpl : InlineShapes
    {
        private readonly DocumentClass doc;
        private readonly RangeImpl scope;
        internal InlineShapesImpl(DocumentClass doc, RangeImpl scope) { this.doc = doc; this.scope = scope; }
        public int Count { get { return doc.ShapeList.Count(s => scope.Contains((RangeImpl)s.Range)); } }
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            var at = Range as RangeImpl ?? scope;
            // The picture takes no character in the text here; Word inserts it as one character at
            // the range, moving the text after it.
            var shape = new InlineShapeImpl(doc.Track(new RangeImpl(doc, at.StartValue, at.StartValue)), FileName);
            doc.ShapeList.Add(shape);
            doc.Saved = false;
            return shape;
        }
        public IEnumerator GetEnumerator() { return doc.ShapeList.Where(s => scope.Contains((RangeImpl)s.Range)).ToList().GetEnumerator(); }
    }

    public class HyperlinkImpl : Hyperlink
    {
        internal HyperlinkImpl(Range range) { Range = range; }
        public string Address { get; set; }
        public string SubAddress { get; set; }
        public string TextToDisplay { get { return Range.Text; } set { Range.Text = value; } }
        public Range Range { get; private set; }
    }

    public class HyperlinksImpl : Hyperlinks
    {
        private readonly DocumentClass doc;
        private readonly RangeImpl scope;
        internal HyperlinksImpl(DocumentClass doc, RangeImpl scope) { this.doc = doc; this.scope = scope; }
        public int Count { get { return doc.HyperlinkList.Count(h => scope.Contains((RangeImpl)h.Range)); } }
        public Hyperlink Add(object Anchor, ref object Address, ref object SubAddress, ref object ScreenTip, ref object TextToDisplay, ref object Target)
        {
            var anchor = Anchor as RangeImpl ?? (Anchor is SelectionImpl ? ((SelectionImpl)Anchor).RangeObject : scope);
            var link = new HyperlinkImpl(doc.Track(new RangeImpl(doc, anchor.StartValue, anchor.EndValue))) { Address = Arg.Str(Address), SubAddress = Arg.Str(SubAddress) };
            if (Arg.Given(TextToDisplay)) link.TextToDisplay = Arg.Str(TextToDisplay);
            else if (link.Range.Text.Length == 0) link.TextToDisplay = link.Address;
            doc.HyperlinkList.Add(link);
            doc.Saved = false;
            return link;
        }
        public IEnumerator GetEnumerator() { return doc.HyperlinkList.Where(h => scope.Contains((RangeImpl)h.Range)).ToList().GetEnumerator(); }
    }

    /// <summary>Plain text search inside the range; on success the range becomes the match (and is replaced when asked).</summary>
    public class FindImpl : Find
    {
        private readonly RangeImpl range;
        internal FindImpl(RangeImpl range) { this.range = range; }
        public string Text { get; set; }
        public bool Found { get; private set; }
        public void ClearFormatting() { }
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            var what = Arg.Str(FindText) ?? Text ?? "";
            // MatchWholeWord, MatchWildcards, Forward and Wrap are ignored, so a wildcard pattern
            // is searched as literal text, unlike Word.
            var comparison = Arg.Bool(MatchCase, false) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var doc = (DocumentClass)range.Document;
            int at = what.Length == 0 ? -1 : doc.Substring(range.StartValue, range.EndValue).IndexOf(what, comparison);
            Found = at >= 0;
            if (!Found) return false;
            int replaceMode = Arg.Given(Replace) ? Convert.ToInt32(Replace) : 0;
            var with = Arg.Str(ReplaceWith);
            if (replaceMode == 2 && with != null)
            {
                var scope = new RangeImpl(doc, range.StartValue, range.EndValue);
                int pos;
                while ((pos = doc.Substring(scope.StartValue, scope.EndValue).IndexOf(what, comparison)) >= 0)
                {
                    var hit = new RangeImpl(doc, scope.StartValue + pos, scope.StartValue + pos + what.Length);
                    hit.Text = with;
                    scope.StartValue = hit.EndValue;
                    scope.EndValue = Math.Max(scope.StartValue, scope.EndValue + with.Length - what.Length);
                }
                return true;
            }
            range.StartValue += at;
            range.EndValue = range.StartValue + what.Length;
            if (replaceMode == 1 && with != null) range.Text = with;
            return true;
        }
    }
}
