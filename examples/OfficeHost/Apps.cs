// The host's side of the four Office applications: the stand-in application object, its documents (documents,
// workbooks, presentations, mail items), the factory handed to the add-in's ThisAddIn and the service provider through
// which the add-in asks for its Application.
namespace OfficeHost
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Ribbon;
    using Word = Microsoft.Office.Interop.Word;
    using Excel = Microsoft.Office.Interop.Excel;
    using PowerPoint = Microsoft.Office.Interop.PowerPoint;
    using Outlook = Microsoft.Office.Interop.Outlook;

    /// <summary>The factory every application gives its add-in (it is each app's factory type); it remembers the task
    /// pane collections it makes, so the host can show the panes.</summary>
    public class HostFactory : FactoryImpl, Microsoft.Office.Tools.Factory, Microsoft.Office.Tools.Word.ApplicationFactory,
        Microsoft.Office.Tools.Excel.ApplicationFactory, Microsoft.Office.Tools.Outlook.Factory
    {
        /// <summary>
        /// The single ribbon factory this host factory hands out. GetRibbonFactory and Ribbons
        /// return the same instance, so the host sees through Ribbons whatever ribbons the add-in
        /// builds with it.
        /// </summary>
        private readonly RibbonFactoryImpl ribbonFactory = new RibbonFactoryImpl();
        /// <summary>
        /// CreateCustomTaskPaneCollection appends every collection it returns here, in creation
        /// order. Nothing is ever removed.
        /// </summary>
        public readonly List<CustomTaskPaneCollection> PaneCollections = new List<CustomTaskPaneCollection>();

        /// <summary>
        /// "new" hides the base method instead of overriding it. A call made through a
        /// FactoryImpl-typed reference still reaches the base member, not this one.
        /// </summary>
        public new RibbonFactory GetRibbonFactory() { return ribbonFactory; }
        public RibbonFactoryImpl Ribbons { get { return ribbonFactory; } }

        /// <summary>
        /// containerComponent is cast with "as", so a container that is not an AddInBase passes
        /// null to the collection. The service provider, host item provider, cookie and identifier
        /// are not used.
        /// </summary>
        public new CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent)
        {
            var c = new CustomTaskPaneCollection(containerComponent as AddInBase);
            PaneCollections.Add(c);
            return c;
        }
    }

    /// <summary>What the add-in's GetHostItem reaches: the application object, by type.</summary>
    public class HostServices : IServiceProvider, IHostItemProvider
    {
        private readonly object application;
        public HostServices(object application) { this.application = application; }

        /// <summary>
        /// A request for IHostItemProvider returns this object itself. Any other type gets the
        /// application only when the application is an instance of that type, for example one of
        /// the interfaces its class implements. Otherwise the result is null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IHostItemProvider)) return this;
            return serviceType.IsInstanceOfType(application) ? application : null;
        }

        public object GetHostObject(Type primaryType, string primaryCookie)
        {
            // A null primaryType also yields the application, and primaryCookie is never
            // consulted.
            return primaryType == null || primaryType.IsInstanceOfType(application) ? application : null;
        }
    }

    /// <summary>One stand-in application and the documents the user opens in it.</summary>
    public abstract class OfficeApp
    {
        /// <summary>
        /// Each subclass constructor sets this to its interop application object.
        /// </summary>
        public object Application { get; protected set; }
        public abstract string Kind { get; }
        public abstract void New();
        public abstract void Open(string path);
        public abstract IList<object> Documents { get; }
        public abstract object Active { get; }
        public abstract string NameOf(object doc);
        public abstract void Activate(object doc);
        public abstract void Close(object doc);
        public abstract void Save(object doc, string path);
        /// <summary>
        /// ToList takes a snapshot first, so Close can change the application's documents while the
        /// loop runs.
        /// </summary>
        public virtual void Quit() { foreach (var d in Documents.ToList()) Close(d); }
        /// <summary>Whether Office shows a ribbon of this RibbonType now (Outlook's mail ribbons need a mail window).</summary>
        public virtual bool Shows(string ribbonType) { return true; }

        public static OfficeApp Create(string kind)
        {
            // The kind is matched case-insensitively, and null becomes "". Null or any unlisted
            // name reaches the default and throws ArgumentException.
            switch ((kind ?? "").ToLowerInvariant())
            {
                case "word": return new WordApp();
                case "excel": return new ExcelApp();
                case "powerpoint": return new PowerPointApp();
                case "outlook": return new OutlookApp();
                default: throw new ArgumentException("unknown application '" + kind + "' (Word, Excel, PowerPoint or Outlook)");
            }
        }

        /// <summary>The add-in each application plays: its part folder and assembly name.</summary>
        public static string DefaultAddIn(string kind)
        {
            // Unlike Create, kind is not null-guarded here. Any name other than word, excel or
            // powerpoint, including "outlook", gets the last path. All four paths are relative.
            switch (kind.ToLowerInvariant())
            {
                case "word": return Path.Combine("002_TorteDex", "bin", "Debug", "net48", "TorteDex.dll");
                case "excel": return Path.Combine("001_AlteRel", "bin", "Debug", "net48", "AlteRel.dll");
                case "powerpoint": return Path.Combine("006_CynoFen", "bin", "Debug", "net48", "CynoFen.dll");
                default: return Path.Combine("004_ZenveVan", "bin", "Debug", "net48", "ZenveVan.dll");
            }
        }

        public object Find(string name)
        {
            // Documents builds a new list on each read, so it is read once and reused for all
            // three lookups.
            var docs = Documents;
            int i;
            // Lookups run in this order: a 1-based index, then the document name, then the full
            // path. For example, "2" with three documents returns docs[1]. "7" with three
            // documents is out of range, so it falls through to a name match.
            if (int.TryParse(name, out i) && i >= 1 && i <= docs.Count) return docs[i - 1];
            return docs.FirstOrDefault(d => string.Equals(NameOf(d), name, StringComparison.OrdinalIgnoreCase))
                ?? docs.FirstOrDefault(d => string.Equals(FullNameOf(d), Path.GetFullPath(name), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// This base version falls back to the short name. All four subclasses override it.
        /// </summary>
        public virtual string FullNameOf(object doc) { return NameOf(doc); }
    }

    public class WordApp : OfficeApp
    {
        private readonly Word.ApplicationClass app = new Word.ApplicationClass();
        public WordApp() { Application = app; }
        public override string Kind { get { return "Word"; } }
        public override void New() { app.Documents.Add(); }
        /// <summary>
        /// The path is made absolute from the host's current directory. Word's Open takes its
        /// arguments by reference as objects, hence the boxed local.
        /// </summary>
        public override void Open(string path) { object p = Path.GetFullPath(path); app.Documents.Open(ref p); }
        public override IList<object> Documents { get { return app.Documents.Cast<object>().ToList(); } }
        /// <summary>
        /// ActiveDocument is read only when a document is open, so an empty Word application yields
        /// null instead of querying it.
        /// </summary>
        public override object Active { get { return app.Documents.Count == 0 ? null : app.ActiveDocument; } }
        public override string NameOf(object doc) { return ((Word.Document)doc).Name; }
        public override string FullNameOf(object doc) { return ((Word.Document)doc).FullName; }
        public override void Activate(object doc) { ((Word.Document)doc).Activate(); }
        public override void Close(object doc) { object no = 0; /* wdDoNotSaveChanges */ ((Word.Document)doc).Close(ref no); }
        public override void Save(object doc, string path)
        {
            var d = (Word.Document)doc;
            // A null path saves in place. Otherwise SaveAs2 saves to the absolute path, which then
            // becomes the document's FullName.
            if (path == null) { d.Save(); return; }
            object p = Path.GetFullPath(path);
            d.SaveAs2(ref p);
        }
    }

    public class ExcelApp : OfficeApp
    {
        private readonly Excel.ApplicationClass app = new Excel.ApplicationClass();
        public ExcelApp() { Application = app; }
        public override string Kind { get { return "Excel"; } }
        public override void New() { app.Workbooks.Add(); }
        public override void Open(string path) { app.Workbooks.Open(Path.GetFullPath(path)); }
        public override IList<object> Documents { get { return app.Workbooks.Cast<object>().ToList(); } }
        public override object Active { get { return app.ActiveWorkbook; } }
        public override string NameOf(object doc) { return ((Excel.Workbook)doc).Name; }
        public override string FullNameOf(object doc) { return ((Excel.Workbook)doc).FullName; }
        public override void Activate(object doc) { ((Excel.Workbook)doc).Activate(); }
        /// <summary>
        /// The false argument tells Excel not to save changes on closing.
        /// </summary>
        public override void Close(object doc) { ((Excel.Workbook)doc).Close(false); }
        public override void Save(object doc, string path)
        {
            var w = (Excel.Workbook)doc;
            if (path == null) w.Save(); else w.SaveAs(Path.GetFullPath(path));
        }
    }

    public class PowerPointApp : OfficeApp
    {
        private readonly PowerPoint.ApplicationClass app = new PowerPoint.ApplicationClass();
        public PowerPointApp() { Application = app; }
        public override string Kind { get { return "PowerPoint"; } }
        public override void New() { app.Presentations.Add(); }
        public override void Open(string path) { app.Presentations.Open(Path.GetFullPath(path)); }
        public override IList<object> Documents { get { return app.Presentations.Cast<object>().ToList(); } }
        /// <summary>
        /// As with Word, ActivePresentation is read only while a presentation is open, so an empty
        /// application yields null.
        /// </summary>
        public override object Active { get { return app.Presentations.Count == 0 ? null : app.ActivePresentation; } }
        public override string NameOf(object doc) { return ((PowerPoint.Presentation)doc).Name; }
        public override string FullNameOf(object doc) { return ((PowerPoint.Presentation)doc).FullName; }
        public override void Activate(object doc) { ((PowerPoint.PresentationClass)doc).Activate(); }
        public override void Close(object doc) { ((PowerPoint.Presentation)doc).Close(); }
        public override void Save(object doc, string path)
        {
            var p = (PowerPoint.Presentation)doc;
            if (path == null) p.Save(); else p.SaveAs(Path.GetFullPath(path));
        }
    }

    /// <summary>Outlook: the explorer is always there, listing the items read from mail files; each opened or new mail
    /// item shows in an inspector.</summary>
    public class OutlookApp : OfficeApp
    {
        private readonly Outlook.ApplicationClass app = new Outlook.ApplicationClass();
        /// <summary>
        /// The items shown in inspectors, ordered by when each was last shown. The last entry is
        /// the one Close falls back to.
        /// </summary>
        private readonly List<object> open = new List<object>();
        /// <summary>
        /// Maps an item to the full path of its mail file, or to the "UntitledN" label New gave it.
        /// </summary>
        private readonly Dictionary<object, string> names = new Dictionary<object, string>();
        /// <summary>
        /// Only ever increases, so new items are labelled Untitled1, Untitled2 and so on, even
        /// after earlier ones are closed.
        /// </summary>
        private int untitled;
        /// <summary>The items the explorer lists.</summary>
        public readonly List<object> Items = new List<object>();
        public OutlookApp() { Application = app; }
        public override string Kind { get { return "Outlook"; } }
        public override void New() { Show(app.CreateItem(Outlook.OlItemType.olMailItem), "Untitled" + (++untitled)); }
        public override void Open(string path) { Show(Receive(path), null); }
        /// <summary>The explorer's item read from a mail file (it joins the explorer the first time).</summary>
        public object Receive(string path)
        {
            path = Path.GetFullPath(path);
            // Paths are compared with ordinal, case-sensitive string equality. Reading the same
            // file twice returns the same item object, so it stays a single explorer entry.
            var item = Items.FirstOrDefault(o => FullNameOf(o) == path);
            // The path goes into names before the item joins Items. FullNameOf then matches it on
            // later calls.
            if (item == null) { item = app.Session.OpenSharedItem(path); names[item] = path; Items.Add(item); }
            return item;
        }
        /// <summary>An explorer item by its index (from 1) or subject, or a mail file.</summary>
        public object Item(string name)
        {
            int i;
            // Lookups try a 1-based index, then a case-insensitive label, then an existing file
            // read through Receive. Anything else returns null.
            if (int.TryParse(name, out i) && i >= 1 && i <= Items.Count) return Items[i - 1];
            return Items.FirstOrDefault(o => string.Equals(LabelOf(o), name, StringComparison.OrdinalIgnoreCase)) ?? (File.Exists(name) ? Receive(name) : null);
        }
        /// <summary>
        /// Mail items are labelled by subject or file name, and other items by Convert.ToString.
        /// </summary>
        public string LabelOf(object item) { return item is Outlook.MailItem ? NameOf(item) : Convert.ToString(item); }
        /// <summary>Selects items in the explorer, as the user does (SelectionChange is raised).</summary>
        public void Select(IEnumerable<object> items) { app.Explorer.Select(items.ToArray()); }
        public IList<object> Selected { get { return app.Explorer.Selection.Cast<object>().ToList(); } }
        private void Show(object item, string name)
        {
            // A null name keeps whatever label the item already has.
            if (name != null) names[item] = name;
            // Removing before adding moves an item that is already open to the end of the list.
            // That makes it the most recent entry, which Close relies on.
            open.Remove(item);
            open.Add(item);
            ((Outlook.MailItem)item).Display();
        }
        public override IList<object> Documents { get { return open.ToList(); } }
        /// <summary>
        /// The active item comes from Outlook's active inspector, not from the order of the open
        /// list.
        /// </summary>
        public override object Active { get { var i = app.ActiveInspector(); return i == null ? null : i.CurrentItem; } }
        public override string NameOf(object doc)
        {
            var subject = ((Outlook.MailItem)doc).Subject;
            // With an empty subject the name falls back to the file name of FullNameOf. An
            // untitled item gives GetFileName("Untitled3") = "Untitled3", and an unknown item
            // gives "Untitled".
            return !string.IsNullOrEmpty(subject) ? subject : Path.GetFileName(FullNameOf(doc));
        }
        public override string FullNameOf(object doc) { string n; return names.TryGetValue(doc, out n) ? n : "Untitled"; }
        public override void Activate(object doc) { Show(doc, null); }
        public override void Close(object doc)
        {
            ((Outlook.MailItem)doc).Close(1); // olDiscard
            open.Remove(doc);
            // After a close, the inspector moves to the most recently shown remaining item.
            // LastOrDefault passes null when none remain.
            app.ShowInInspector(open.LastOrDefault());
        }
        public override void Save(object doc, string path)
        {
            var m = (Outlook.MailItem)doc;
            if (path == null) { m.Save(); return; }
            // names is updated before SaveAs, so FullNameOf, Find by path and Receive all see the
            // new path from then on.
            names[doc] = Path.GetFullPath(path);
            m.SaveAs(names[doc]);
        }
        public override bool Shows(string ribbonType)
        {
            // Null, empty and explorer ribbon types always show. Mail ribbon types, such as one
            // containing "Microsoft.Outlook.Mail.Read", show only while at least one item is open.
            // Any other type returns false.
            if (string.IsNullOrEmpty(ribbonType) || ribbonType.Contains("Microsoft.Outlook.Explorer")) return true;
            return open.Count > 0 && ribbonType.Contains("Microsoft.Outlook.Mail.");
        }
    }
}
