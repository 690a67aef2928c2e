// Stand-in for: the Outlook object model (Microsoft.Office.Interop.Outlook), beyond the first commit's own declarations
// in 004_ZenveVan/src/Microsoft/Office/Interop/Outlook. Mail items live in memory; SaveAs writes a file that keeps the
// message and its attachments, Attachment.SaveAsFile writes the attachment's bytes, Send marks the item sent.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.Office.Core;

    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1, olContactItem = 2, olTaskItem = 3 }
    public enum OlSaveAsType { olTXT = 0, olRTF = 1, olTemplate = 2, olMSG = 3, olDoc = 4, olHTML = 5, olVCard = 6, olVCal = 7, olICal = 8, olMSGUnicode = 9, olMHTML = 10 }
    public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
    public enum OlCategoryColor
    {
        olCategoryColorNone = -1, olCategoryColorRed = 0, olCategoryColorOrange = 1, olCategoryColorPeach = 2, olCategoryColorYellow = 3,
        olCategoryColorGreen = 4, olCategoryColorTeal = 5, olCategoryColorOlive = 6, olCategoryColorBlue = 7, olCategoryColorPurple = 8,
        olCategoryColorMaroon = 9, olCategoryColorSteel = 10, olCategoryColorDarkSteel = 11, olCategoryColorGray = 12, olCategoryColorDarkGray = 13,
        olCategoryColorBlack = 14, olCategoryColorDarkRed = 15, olCategoryColorDarkOrange = 16, olCategoryColorDarkPeach = 17
    }
    public enum OlCategoryShortcutKey
    {
        olCategoryShortcutKeyNone = 0, olCategoryShortcutKeyCtrlF2 = 1, olCategoryShortcutKeyCtrlF3 = 2, olCategoryShortcutKeyCtrlF4 = 3,
        olCategoryShortcutKeyCtrlF5 = 4, olCategoryShortcutKeyCtrlF6 = 5, olCategoryShortcutKeyCtrlF7 = 6, olCategoryShortcutKeyCtrlF8 = 7,
        olCategoryShortcutKeyCtrlF9 = 8, olCategoryShortcutKeyCtrlF10 = 9, olCategoryShortcutKeyCtrlF11 = 10, olCategoryShortcutKeyCtrlF12 = 11
    }

    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    [ComImport, Guid("57cc5d00-3532-44a9-8f99-3686d8122eb7")]
    public interface PropertyAccessor
    {
        dynamic GetProperty(string SchemaName);
        void SetProperty(string SchemaName, object Value);
    }

    public partial interface Attachment
    {
        int Size { get; }
        int Index { get; }
        void Delete();
    }

    public partial interface Attachments
    {
        int Count { get; }
        Attachment this[object Index] { get; }
        void Remove(int Index);
    }

    public partial interface Selection
    {
        object this[object Index] { get; }
    }

    [ComImport, Guid("5b580590-161f-445c-b441-f7421dad9f49")]
    public interface ExchangeUser
    {
        string PrimarySmtpAddress { get; }
        string Name { get; }
    }

    [ComImport, Guid("42337b1d-fc83-4e47-885d-be7bddd3a621")]
    public interface AddressEntry
    {
        string Address { get; set; }
        string Name { get; set; }
        string Type { get; set; }
        ExchangeUser GetExchangeUser();
    }

    [ComImport, Guid("91752f3b-f588-48d3-a805-9d9dd9b36d96")]
    public interface Recipient
    {
        string Address { get; }
        string Name { get; }
        int Type { get; set; }
        AddressEntry AddressEntry { get; }
        PropertyAccessor PropertyAccessor { get; }
        bool Resolve();
    }

    [ComImport, Guid("56d8fcf4-6067-49f0-a8d1-581d4ce70012")]
    public interface Recipients : IEnumerable
    {
        int Count { get; }
        Recipient this[object Index] { get; }
        Recipient Add(string Name);
        void Remove(int Index);
    }

    [ComImport, Guid("ca17c631-ffac-4304-b966-8d7dd08903b6")]
    public interface Category
    {
        string Name { get; set; }
        OlCategoryColor Color { get; set; }
        OlCategoryShortcutKey ShortcutKey { get; set; }
    }

    [ComImport, Guid("a14a5280-249c-4310-b41a-bea200f4a081")]
    public interface Categories : IEnumerable
    {
        int Count { get; }
        Category this[object Index] { get; }
        Category Add(string Name, [Optional] object Color, [Optional] object ShortcutKey);
        void Remove(object Index);
    }

    [ComImport, Guid("585c6562-7bc7-4592-827b-770588af4c06")]
    public interface _MailItem
    {
        Application Application { get; }
        string Subject { get; set; }
        string To { get; set; }
        string CC { get; set; }
        string BCC { get; set; }
        string Body { get; set; }
        string HTMLBody { get; set; }
        dynamic RTFBody { get; set; }
        OlBodyFormat BodyFormat { get; set; }
        OlImportance Importance { get; set; }
        string Categories { get; set; }
        string ConversationID { get; }
        string ConversationIndex { get; }
        string EntryID { get; }
        Recipients Recipients { get; }
        Attachments Attachments { get; }
        AddressEntry Sender { get; set; }
        string SenderEmailAddress { get; }
        string SenderEmailType { get; }
        string SenderName { get; }
        DateTime ReceivedTime { get; }
        DateTime SentOn { get; }
        bool Sent { get; }
        bool Saved { get; }
        PropertyAccessor PropertyAccessor { get; }
        void Display([Optional] object Modal);
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        void Send();
        void Close(int SaveMode);
        void Delete();
    }

    [ComImport, Guid("ab9ceecd-08c4-494b-ae99-9dcf114f8079"), CoClass(typeof(MailItemClass))]
    public interface MailItem : _MailItem
    {
    }

    [ComImport, Guid("67d239e5-9d53-4cc4-8d53-ea8f2aaf07c6")]
    public interface Explorer
    {
        Selection Selection { get; }
        string Caption { get; }
        event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
    }

    [ComImport, Guid("d0617c88-52b3-44f3-af14-8ab6b02e56b7")]
    public interface Inspector
    {
        object CurrentItem { get; }
        string Caption { get; }
    }

    [ComImport, Guid("e6266e3a-7340-4ea4-834b-78f5ae2f8b9f")]
    public interface NameSpace
    {
        Categories Categories { get; }
        Recipient CurrentUser { get; }
        object OpenSharedItem(string Path);
    }

    [ComImport, Guid("294d5c6d-2ddb-401b-9191-6146fc46cc43")]
    public interface _Application
    {
        Application Application { get; }
        string Name { get; }
        string Version { get; }
        NameSpace Session { get; }
        object CreateItem(OlItemType ItemType);
        Explorer ActiveExplorer();
        Inspector ActiveInspector();
        NameSpace GetNamespace(string Type);
    }

    [ComImport, Guid("0709c9e4-b5d0-4462-be91-6f522bfa9ed7")]
    public interface ApplicationEvents_11_Event
    {
        event ApplicationEvents_11_ItemSendEventHandler ItemSend;
    }

    [ComImport, Guid("9d7b45fa-4031-4f7e-a1ab-71e8b776d2f6"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application, ApplicationEvents_11_Event
    {
    }

    // ------------------------------------------------------------------ working classes

    public class PropertyAccessorImpl : PropertyAccessor
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public dynamic GetProperty(string SchemaName)
        {
            object v;
            if (!values.TryGetValue(SchemaName, out v)) throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
            return v;
        }
        public void SetProperty(string SchemaName, object Value) { values[SchemaName] = Value; }
        internal IDictionary<string, object> Values { get { return values; } }
    }

    public class AttachmentImpl : Attachment
    {
        internal readonly AttachmentsImpl Owner;
        internal byte[] Content;
        internal AttachmentImpl(AttachmentsImpl owner, string fileName, byte[] content, OlAttachmentType type)
        {
            Owner = owner;
            FileName = fileName;
            DisplayName = fileName;
            Content = content ?? new byte[0];
            Type = type;
            PropertyAccessor = new PropertyAccessorImpl();
            ((PropertyAccessorImpl)PropertyAccessor).SetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E", "");
        }
        public string DisplayName { get; set; }
        public string FileName { get; private set; }
        public OlAttachmentType Type { get; private set; }
        public PropertyAccessor PropertyAccessor { get; private set; }
        public int Size { get { return Content.Length; } }
        public int Index { get { return Owner.IndexOf(this) + 1; } }
        public void SaveAsFile(string Path) { File.WriteAllBytes(Path, Content); }
        public void Delete() { Owner.Remove(Index); }
    }

    public class AttachmentsImpl : Attachments
    {
        private readonly List<AttachmentImpl> items = new List<AttachmentImpl>();
        private readonly MailItemClass mail;
        internal AttachmentsImpl(MailItemClass mail) { this.mail = mail; }
        internal int IndexOf(AttachmentImpl a) { return items.IndexOf(a); }
        public int Count { get { return items.Count; } }
        public Attachment this[object Index] { get { return Index is int ? items[(int)Index - 1] : items.First(a => a.FileName == Convert.ToString(Index)); } }

        /// <summary>Source is a file path (its bytes are kept) or a mail item (kept as its saved form).</summary>
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            AttachmentImpl a;
            var item = Source as MailItemClass;
            if (item != null)
                a = new AttachmentImpl(this, (item.Subject ?? "Message") + ".msg", Encoding.UTF8.GetBytes(item.ToFile().Text), OlAttachmentType.olEmbeddeditem);
            else
            {
                var path = Convert.ToString(Source);
                a = new AttachmentImpl(this, Path.GetFileName(path), File.ReadAllBytes(path),
                    Type is OlAttachmentType ? (OlAttachmentType)Type : Type is int ? (OlAttachmentType)(int)Type : OlAttachmentType.olByValue);
            }
            if (DisplayName is string) a.DisplayName = (string)DisplayName;
            int pos = Position is int ? (int)Position - 1 : items.Count;
            items.Insert(Math.Max(0, Math.Min(pos, items.Count)), a);
            mail.Changed();
            return a;
        }

        internal void Restore(string name, byte[] content) { items.Add(new AttachmentImpl(this, name, content, OlAttachmentType.olByValue)); }

        public void Remove(int Index) { items.RemoveAt(Index - 1); mail.Changed(); }

        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public class ExchangeUserImpl : ExchangeUser
    {
        public string PrimarySmtpAddress { get; set; }
        public string Name { get; set; }
    }

    /// <summary>An address; type "EX" entries give an ExchangeUser with the same address.</summary>
    public class AddressEntryImpl : AddressEntry
    {
        public string Address { get; set; }
        public string Name { get; set; }
        public string Type { get; set; } = "SMTP";
        /// <summary>
        /// Here PrimarySmtpAddress is a copy of the entry's own Address, while in Outlook an EX
        /// entry's Address is an Exchange directory name and the SMTP address comes from the
        /// directory.
        /// </summary>
        public ExchangeUser GetExchangeUser() { return Type == "EX" ? new ExchangeUserImpl { PrimarySmtpAddress = Address, Name = Name } : null; }
    }

    public class RecipientImpl : Recipient
    {
        public RecipientImpl(string address, OlMailRecipientType type)
        {
            AddressEntry = new AddressEntryImpl { Address = address, Name = address };
            Type = (int)type;
            var pa = new PropertyAccessorImpl();
            // PR_SMTP_ADDRESS (0x39FE) of the recipient.
            pa.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E", address);
            PropertyAccessor = pa;
        }
        public PropertyAccessor PropertyAccessor { get; private set; }
        public string Address { get { return AddressEntry.Address; } }
        public string Name { get { return AddressEntry.Name; } }
        public int Type { get; set; }
        public AddressEntry AddressEntry { get; private set; }
        /// <summary>
        /// Gives true for any non-empty address and looks nothing up, while Outlook gives false
        /// when the name matches no address-book entry.
        /// </summary>
        public bool Resolve() { return !string.IsNullOrEmpty(Address); }
    }

    /// <summary>The recipients of a mail item; To, CC and BCC read and write these.</summary>
    public class RecipientsImpl : Recipients
    {
        internal readonly List<RecipientImpl> Items = new List<RecipientImpl>();
        public int Count { get { return Items.Count; } }
        public Recipient this[object Index] { get { return Items[Convert.ToInt32(Index) - 1]; } }
        public Recipient Add(string Name) { var r = new RecipientImpl(Name, OlMailRecipientType.olTo); Items.Add(r); return r; }
        public void Remove(int Index) { Items.RemoveAt(Index - 1); }
        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }

        internal string Get(OlMailRecipientType type) { return string.Join("; ", Items.Where(r => r.Type == (int)type).Select(r => r.Address)); }

        internal void Set(OlMailRecipientType type, string value)
        {
            Items.RemoveAll(r => r.Type == (int)type);
            foreach (var a in (value ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0))
                Items.Add(new RecipientImpl(a, type));
        }
    }

    public class CategoryImpl : Category
    {
        public string Name { get; set; }
        public OlCategoryColor Color { get; set; }
        public OlCategoryShortcutKey ShortcutKey { get; set; }
    }

    public class CategoriesImpl : Categories
    {
        private readonly List<Category> items = new List<Category>();
        public int Count { get { return items.Count; } }
        public Category this[object Index]
        {
            get { return Index is int ? items[(int)Index - 1] : items.FirstOrDefault(c => string.Equals(c.Name, Convert.ToString(Index), StringComparison.OrdinalIgnoreCase)); }
        }
        public Category Add(string Name, object Color, object ShortcutKey)
        {
            var c = new CategoryImpl
            {
                Name = Name,
                Color = Color is OlCategoryColor ? (OlCategoryColor)Color : OlCategoryColor.olCategoryColorNone,
                ShortcutKey = ShortcutKey is OlCategoryShortcutKey ? (OlCategoryShortcutKey)ShortcutKey : OlCategoryShortcutKey.olCategoryShortcutKeyNone
            };
            items.Add(c);
            return c;
        }
        public void Remove(object Index) { var c = this[Index]; if (c != null) items.Remove(c); }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public class MailItemClass : MailItem
    {
        private readonly RecipientsImpl recipients = new RecipientsImpl();
        private string body = "";
        private string htmlBody = "";

        public MailItemClass() : this(null) { }

        public MailItemClass(ApplicationClass app)
        {
            Application = app;
            Attachments = new AttachmentsImpl(this);
            PropertyAccessor = new PropertyAccessorImpl();
            // A new item gets an EntryID at once here, while in Outlook an item that was never
            // saved has an empty EntryID.
            EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
            ConversationID = Guid.NewGuid().ToString("N").ToUpperInvariant();
            ConversationIndex = ConversationID;
            Importance = OlImportance.olImportanceNormal;
            BodyFormat = OlBodyFormat.olFormatHTML;
            Sender = new AddressEntryImpl();
            var pa = (PropertyAccessorImpl)PropertyAccessor;
            // PR_ACCESS (0x0FF7): 0 read-only, 1 modify; a new item may be changed.
            pa.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x0FF70003", 1);
        }

        public Application Application { get; private set; }
        /// <summary>
        /// Setting subject, recipients, categories, importance or format leaves Saved unchanged in
        /// this stub, where only body and attachment changes clear it; in Outlook any change makes
        /// Saved false.
        /// </summary>
        public string Subject { get; set; }
        public string To { get { return recipients.Get(OlMailRecipientType.olTo); } set { recipients.Set(OlMailRecipientType.olTo, value); } }
        public string CC { get { return recipients.Get(OlMailRecipientType.olCC); } set { recipients.Set(OlMailRecipientType.olCC, value); } }
        public string BCC { get { return recipients.Get(OlMailRecipientType.olBCC); } set { recipients.Set(OlMailRecipientType.olBCC, value); } }
        public string Body { get { return body; } set { body = value ?? ""; Changed(); } }
        public string HTMLBody
        {
            get { return string.IsNullOrEmpty(htmlBody) ? "<html><body>" + System.Net.WebUtility.HtmlEncode(body) + "</body></html>" : htmlBody; }
            set { htmlBody = value ?? ""; Changed(); }
        }
        /// <summary>The body as RTF bytes, as Outlook gives it.</summary>
        public dynamic RTFBody
        {
            get { return Encoding.ASCII.GetBytes("{\\rtf1 " + body.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}") + "}"); }
            set
            {
                var bytes = value as byte[];
                var rtf = bytes != null ? Encoding.ASCII.GetString(bytes) : Convert.ToString(value);
                body = rtf.StartsWith("{\\rtf1 ") && rtf.EndsWith("}") ? rtf.Substring(7, rtf.Length - 8) : rtf;
                Changed();
            }
        }
        public OlBodyFormat BodyFormat { get; set; }
        public OlImportance Importance { get; set; }
        public string Categories { get; set; }
        public string ConversationID { get; private set; }
        public string ConversationIndex { get; private set; }
        public string EntryID { get; private set; }
        public Recipients Recipients { get { return recipients; } }
        public Attachments Attachments { get; private set; }
        public AddressEntry Sender { get; set; }
        public string SenderEmailAddress { get { return Sender == null ? "" : Sender.Address; } }
        public string SenderEmailType { get { return Sender == null ? "" : Sender.Type; } }
        public string SenderName { get { return Sender == null ? "" : Sender.Name; } }
        public DateTime ReceivedTime { get; set; }
        public DateTime SentOn { get; private set; }
        public bool Sent { get; private set; }
        public bool Saved { get; private set; }
        public PropertyAccessor PropertyAccessor { get; private set; }
        public bool Displayed { get; private set; }

        internal void Changed() { Saved = false; }

        /// <summary>
        /// Modal is ignored and no window opens: the item is only flagged and recorded for
        /// ActiveInspector, where Outlook shows an inspector and, with Modal true, waits for it to
        /// close.
        /// </summary>
        public void Display(object Modal)
        {
            Displayed = true;
            var app = Application as ApplicationClass;
            if (app != null) app.ShowInInspector(this);
        }

        /// <summary>
        /// Only sets the flag; unlike Outlook, nothing is written to a folder.
        /// </summary>
        public void Save() { Saved = true; }

        internal StandInFile ToFile()
        {
            var file = new StandInFile { Kind = "Outlook", Text = body };
            file.Fields.Add(new KeyValuePair<string, string>("Subject", Subject ?? ""));
            file.Fields.Add(new KeyValuePair<string, string>("To", To));
            file.Fields.Add(new KeyValuePair<string, string>("CC", CC));
            file.Fields.Add(new KeyValuePair<string, string>("BCC", BCC));
            file.Fields.Add(new KeyValuePair<string, string>("HTMLBody", htmlBody));
            file.Fields.Add(new KeyValuePair<string, string>("BodyFormat", ((int)BodyFormat).ToString()));
            file.Fields.Add(new KeyValuePair<string, string>("Importance", ((int)Importance).ToString()));
            file.Fields.Add(new KeyValuePair<string, string>("Categories", Categories ?? ""));
            file.Fields.Add(new KeyValuePair<string, string>("SenderAddress", SenderEmailAddress ?? ""));
            file.Fields.Add(new KeyValuePair<string, string>("SenderName", SenderName ?? ""));
            file.Fields.Add(new KeyValuePair<string, string>("SenderType", SenderEmailType ?? ""));
            foreach (AttachmentImpl a in Attachments) file.Attachments.Add(new KeyValuePair<string, byte[]>(a.FileName, a.Content));
            return file;
        }

        /// <summary>A mail item read back from a file SaveAs wrote.</summary>
        public static MailItemClass FromFile(ApplicationClass app, string path)
        {
            var file = StandInFile.Load(path, "Outlook");
            var m = new MailItemClass(app)
            {
                Subject = file.Field("Subject"),
                To = file.Field("To"),
                CC = file.Field("CC"),
                BCC = file.Field("BCC"),
                Categories = file.Field("Categories"),
                BodyFormat = (OlBodyFormat)int.Parse(file.Field("BodyFormat", "2")),
                Importance = (OlImportance)int.Parse(file.Field("Importance", "1")),
                Sender = new AddressEntryImpl { Address = file.Field("SenderAddress"), Name = file.Field("SenderName"), Type = file.Field("SenderType", "SMTP") }
            };
            m.body = file.Text;
            m.htmlBody = file.Field("HTMLBody");
            foreach (var a in file.Attachments) ((AttachmentsImpl)m.Attachments).Restore(a.Key, a.Value);
            m.Saved = true;
            return m;
        }

        /// <summary>
        /// Type is ignored and every save writes the stub's XML form, unlike Outlook, which writes
        /// the chosen format such as MSG, text or HTML.
        /// </summary>
        public void SaveAs(string Path, object Type) { ToFile().Save(Path); }

        /// <summary>
        /// In Outlook, ItemSend runs before the send and the item then goes to the Outbox; here
        /// Sent and SentOn are set first and the item stays in memory.
        /// </summary>
        public void Send()
        {
            if (recipients.Count == 0) throw new COMException("Outlook does not recognize one or more names.");
            Sent = true;
            SentOn = DateTime.Now;
            var app = Application as ApplicationClass;
            if (app != null) app.RaiseItemSend(this);
        }

        /// <summary>
        /// Only 0 saves; 1 and 2 both just return, so there is no save prompt as Outlook gives for
        /// 2.
        /// </summary>
        public void Close(int SaveMode) { if (SaveMode == 0) Save(); }

        /// <summary>
        /// Empty body: the item is removed from nothing, while Outlook deletes it from its folder.
        /// </summary>
        public void Delete() { }
    }

    public class SelectionImpl : Selection
    {
        private readonly List<object> items;
        public SelectionImpl(IEnumerable<object> items) { this.items = items.ToList(); }
        public int Count { get { return items.Count; } }
        public object this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ExplorerImpl : Explorer
    {
        private Selection selection = new SelectionImpl(new object[0]);
        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        public Selection Selection { get { return selection; } }
        /// <summary>
        /// A fixed caption, whatever is selected; Outlook's caption names the current folder.
        /// </summary>
        public string Caption { get { return "Inbox - Outlook"; } }
        /// <summary>What the user does by selecting items in the explorer.</summary>
        public void Select(params object[] items)
        {
            selection = new SelectionImpl(items);
            if (SelectionChange != null) SelectionChange();
        }
    }

    public class InspectorImpl : Inspector
    {
        internal InspectorImpl(object item) { CurrentItem = item; }
        public object CurrentItem { get; private set; }
        public string Caption { get { var m = CurrentItem as MailItem; return m == null ? "" : (m.Subject ?? "Untitled") + " - Message"; } }
    }

    public class NameSpaceImpl : NameSpace
    {
        private readonly ApplicationClass app;
        /// <summary>
        /// CurrentUser is a fixed placeholder recipient rather than the profile's signed-in user.
        /// </summary>
        internal NameSpaceImpl(ApplicationClass app) { this.app = app; Categories = new CategoriesImpl(); CurrentUser = new RecipientImpl("user@example.invalid", OlMailRecipientType.olOriginator); }
        public Categories Categories { get; private set; }
        public Recipient CurrentUser { get; set; }
        /// <summary>
        /// Opens only a file written by SaveAs, or a plain-text file as the body, while Outlook
        /// opens real MSG, template, iCalendar and vCard files.
        /// </summary>
        public object OpenSharedItem(string Path) { return MailItemClass.FromFile(app, Path); }
    }

    public class ApplicationClass : Application
    {
        private readonly ExplorerImpl explorer = new ExplorerImpl();
        private InspectorImpl inspector;

        public ApplicationClass() { Session = new NameSpaceImpl(this); }

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        public Application Application { get { return this; } }
        public string Name { get { return "Outlook"; } }
        /// <summary>
        /// A fixed value, where Outlook reports its installed version with a build number.
        /// </summary>
        public string Version { get { return "16.0"; } }
        public NameSpace Session { get; private set; }
        public ExplorerImpl Explorer { get { return explorer; } }

        public object CreateItem(OlItemType ItemType)
        {
            // Outlook also creates appointments, contacts and tasks for these types; this stub
            // makes mail items only.
            if (ItemType != OlItemType.olMailItem) throw new COMException("The stand-in creates mail items only.");
            return new MailItemClass(this);
        }

        public Explorer ActiveExplorer() { return explorer; }

        /// <summary>The inspector of the item opened last; null when none is open.</summary>
        public Inspector ActiveInspector() { return inspector; }

        /// <summary>
        /// Type is ignored and the one Session is returned; Outlook supports only "MAPI" as the
        /// type.
        /// </summary>
        public NameSpace GetNamespace(string Type) { return Session; }

        /// <summary>Opens an item in an inspector window (it becomes ActiveInspector().CurrentItem).</summary>
        public void ShowInInspector(object item) { inspector = item == null ? null : new InspectorImpl(item); }

        internal void RaiseItemSend(MailItemClass item)
        {
            bool cancel = false;
            // A handler that sets Cancel to true changes nothing here, as the item is already
            // marked sent, while in Outlook it stops the send.
            if (ItemSend != null) ItemSend(item, ref cancel);
        }
    }
}
