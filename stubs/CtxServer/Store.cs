// Stand-in for the document server's database: the in-memory store of the server stand-in, seeded
// from its data file (see sample-data.xml) and changed by the calls while the program runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace CtxServer
{
    public class SiteRec { public int ID; public string Name; }

    public class UserRec
    {
        public int ID;
        public string Email, Password, DisplayName, WindowsLogin, TwoFactorCode, Signature;
        public bool TwoFactor;
        public int DefaultSite;
        public List<int> Sites = new List<int>();
        public List<string> Roles = new List<string>();
        /// <summary>Users who may sign for this user.</summary>
        public List<string> Delegates = new List<string>();
        public List<string> OneTimeGuids = new List<string>();
    }

    public class RoomRec
    {
        public int ID, Site, MaxDocuments;
        public string Name, IntegrationXML = "", InputXML = "", SummaryXML = "", SearchXML = "";
        public string PrimaryGroup = "", HelpTitle = "", HelpText = "", TitleRegex = "";
        public string ClauseField = "", DocumentTypeField = "", ClauseValue = "";
        public bool PendingDocuments, Versions, AddCommentOnSave, TitleOverride;
        public List<string> Apps = new List<string>();
        /// <summary>Emails that see the room; "*" for everyone with access to the site.</summary>
        public List<string> Users = new List<string>();
        public List<string> Permissions = new List<string>();
        public List<KeyValuePair<int, bool>> BusinessProcesses = new List<KeyValuePair<int, bool>>();
    }

    public class ItemRec
    {
        public int ID, Room;
        public string Name, CreatedBy = "";
        public bool Archived;
        public DateTime ClauseEditDate;
        public List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        public List<int> Matters = new List<int>();
        public DateTime LastIndexed;
    }

    public class VersionRec { public int Number; public string FileName, By; public DateTime Date; public byte[] Data; }

    public class CommentRec { public string User, Text; public DateTime Date; }

    public class DocRec
    {
        public int ID, Item;
        public string Name, Extension = "", Description = "", HealthWarning = "", QuestionnaireURL = "", Link = "";
        public string LastEditBy = "";
        public DateTime LastEditDate;
        public byte[] Data = new byte[0];
        public byte[] Pending;
        public string PendingBy = "";
        public List<VersionRec> Versions = new List<VersionRec>();
        public List<CommentRec> Comments = new List<CommentRec>();
        public string DraftingNote = "";
        public List<int> DraftingDocs = new List<int>();
    }

    public class ListRec { public string Name, Description = ""; public int Room, Site; public bool IsClause; }
    public class LinkRec { public string Text, Url; public int Site; }

    public class TaxRec { public int ID; public string Name; }
    public class TaxEntryRec { public int ID, Taxonomy, Parent; public string Text, Value, FieldName = ""; }

    public class PackRec { public int ID, Room; public string Name; public List<int> Templates = new List<int>(); }
    public class AssembledRec { public int ID, Claim, Template; public string Title; public byte[] Data; }
    public class NameIdRec { public int ID, Site; public string Name; }
    public class MessageRec { public int ID; public string Text; public List<string> Users = new List<string>(); public HashSet<string> ReadBy = new HashSet<string>(StringComparer.OrdinalIgnoreCase); }
    public class ApiClientRec { public string ID, Secret, User; public List<string> Actions = new List<string>(); }
    public class MatterRec { public int ID, Item, Process; public string StartedBy; public DateTime Started; public int Document; }
    public class SignatureLogRec { public string Signee, RequestedBy, Title; public DateTime Date; }
    public class RoutingRec { public int ID, Room, Claim; public string Title, User, Kind; public byte[] Data; }
    public class EventLogRec { public DateTime Date; public string User, Message, StackTrace, Source; }

    public class Store
    {
        public string CompanyName, CompanyGuid, Ldap = "";
        public int RecentEditMinutes = 10;
        public List<SiteRec> Sites = new List<SiteRec>();
        public List<UserRec> Users = new List<UserRec>();
        public List<RoomRec> Rooms = new List<RoomRec>();
        public List<ItemRec> Items = new List<ItemRec>();
        public List<DocRec> Docs = new List<DocRec>();
        public List<ListRec> Lists = new List<ListRec>();
        public List<LinkRec> Links = new List<LinkRec>();
        public List<TaxRec> Taxonomies = new List<TaxRec>();
        public List<TaxEntryRec> TaxEntries = new List<TaxEntryRec>();
        public List<PackRec> Packs = new List<PackRec>();
        public List<AssembledRec> Assembled = new List<AssembledRec>();
        public List<NameIdRec> AutomationTemplates = new List<NameIdRec>();
        public List<MessageRec> Messages = new List<MessageRec>();
        public List<ApiClientRec> ApiClients = new List<ApiClientRec>();
        public List<MatterRec> Matters = new List<MatterRec>();
        public List<SignatureLogRec> SignatureLog = new List<SignatureLogRec>();
        public List<RoutingRec> Routings = new List<RoutingRec>();
        public List<EventLogRec> EventLog = new List<EventLogRec>();

        int nextId;
        /// <summary>New ids for anything created while running; above every id in the data file.</summary>
        public int NewId() { return ++nextId; }

        public UserRec User(string email)
        {
            return Users.FirstOrDefault(u => string.Equals(u.Email, (email ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }
        public RoomRec Room(int id) { return Rooms.FirstOrDefault(r => r.ID == id); }
        public ItemRec Item(int id) { return Items.FirstOrDefault(i => i.ID == id); }
        public DocRec Doc(int id) { return Docs.FirstOrDefault(d => d.ID == id); }

        public static Store Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            var s = new Store();
            XElement company = root.Element("Company");
            if (company == null) throw new InvalidOperationException("The data file has no <Company>.");
            s.CompanyName = (string)company.Attribute("Name") ?? "";
            s.CompanyGuid = (string)company.Attribute("Guid") ?? "";
            s.Ldap = (string)company.Attribute("LDAP") ?? "";
            s.RecentEditMinutes = (int?)company.Attribute("RecentEditMinutes") ?? 10;

            foreach (XElement e in root.Elements("Site"))
                s.Sites.Add(new SiteRec { ID = (int)e.Attribute("ID"), Name = (string)e.Attribute("Name") ?? "" });

            foreach (XElement e in root.Elements("User"))
            {
                var u = new UserRec
                {
                    ID = (int)e.Attribute("ID"),
                    Email = (string)e.Attribute("Email") ?? "",
                    Password = (string)e.Attribute("Password") ?? "",
                    DisplayName = (string)e.Attribute("DisplayName") ?? "",
                    WindowsLogin = (string)e.Attribute("WindowsLogin") ?? "",
                    TwoFactor = (bool?)e.Attribute("TwoFactor") ?? false,
                    TwoFactorCode = (string)e.Attribute("TwoFactorCode") ?? "",
                    DefaultSite = (int?)e.Attribute("DefaultSite") ?? 0,
                    Signature = ((string)e.Element("Signature") ?? "").Trim(),
                };
                u.Sites = Ints((string)e.Attribute("Sites"));
                u.Roles = Words((string)e.Attribute("Roles"));
                u.Delegates = e.Elements("Delegate").Select(d => d.Value.Trim()).ToList();
                s.Users.Add(u);
            }

            foreach (XElement e in root.Elements("DataRoom"))
            {
                var r = new RoomRec
                {
                    ID = (int)e.Attribute("ID"),
                    Site = (int?)e.Attribute("Site") ?? 0,
                    Name = (string)e.Attribute("Name") ?? "",
                    PendingDocuments = (bool?)e.Attribute("PendingDocuments") ?? false,
                    Versions = (bool?)e.Attribute("Versions") ?? true,
                    AddCommentOnSave = (bool?)e.Attribute("AddCommentOnSave") ?? false,
                    TitleOverride = (bool?)e.Attribute("TitleOverride") ?? false,
                    TitleRegex = (string)e.Attribute("TitleRegex") ?? "",
                    MaxDocuments = (int?)e.Attribute("MaxDocuments") ?? 0,
                    PrimaryGroup = (string)e.Attribute("PrimaryGroup") ?? "",
                    HelpTitle = (string)e.Attribute("HelpTitle") ?? "",
                    HelpText = (string)e.Attribute("HelpText") ?? "",
                    ClauseField = (string)e.Attribute("ClauseField") ?? "",
                    DocumentTypeField = (string)e.Attribute("DocumentTypeField") ?? "",
                    ClauseValue = (string)e.Attribute("ClauseValue") ?? "",
                    IntegrationXML = Inner(e.Element("IntegrationXML")),
                    InputXML = Inner(e.Element("InputXML")),
                    SummaryXML = Inner(e.Element("SummaryXML")),
                    SearchXML = Inner(e.Element("SearchXML")),
                };
                r.Apps = Words((string)e.Attribute("Apps"));
                r.Users = Words((string)e.Attribute("Users") ?? "*");
                r.Permissions = Words((string)e.Attribute("Permissions"));
                foreach (XElement bp in e.Elements("BusinessProcess"))
                    r.BusinessProcesses.Add(new KeyValuePair<int, bool>((int)bp.Attribute("ID"), (bool?)bp.Attribute("RunAutomatically") ?? false));
                s.Rooms.Add(r);

                foreach (XElement ie in e.Elements("Item"))
                {
                    var it = new ItemRec
                    {
                        ID = (int)ie.Attribute("ID"),
                        Room = r.ID,
                        Name = (string)ie.Attribute("Name") ?? "",
                        CreatedBy = (string)ie.Attribute("CreatedBy") ?? "",
                        Archived = (bool?)ie.Attribute("Archived") ?? false,
                        ClauseEditDate = (DateTime?)ie.Attribute("ClauseEditDate") ?? DateTime.Now,
                    };
                    foreach (XElement f in ie.Elements("Field"))
                        it.Fields.Add(new KeyValuePair<string, string>((string)f.Attribute("Name"), f.Value));
                    s.Items.Add(it);
                    foreach (XElement m in ie.Elements("Matter"))
                    {
                        int mid = (int)m.Attribute("ID");
                        it.Matters.Add(mid);
                        s.Matters.Add(new MatterRec { ID = mid, Item = it.ID, Process = (int?)m.Attribute("Process") ?? 0, StartedBy = "", Started = DateTime.Now });
                    }
                    foreach (XElement de in ie.Elements("Document"))
                        s.Docs.Add(LoadDoc(de, it.ID));
                }
            }

            foreach (XElement e in root.Elements("List"))
                s.Lists.Add(new ListRec
                {
                    Name = (string)e.Attribute("Name") ?? "",
                    Description = (string)e.Attribute("Description") ?? "",
                    Room = (int)e.Attribute("DataRoom"),
                    Site = (int?)e.Attribute("Site") ?? 0,
                    IsClause = (bool?)e.Attribute("IsClause") ?? false,
                });
            foreach (XElement e in root.Elements("QuestionnaireLink"))
                s.Links.Add(new LinkRec { Text = (string)e.Attribute("Text") ?? "", Url = (string)e.Attribute("URL") ?? "", Site = (int?)e.Attribute("Site") ?? 0 });

            foreach (XElement e in root.Elements("Taxonomy"))
            {
                var t = new TaxRec { ID = (int)e.Attribute("ID"), Name = (string)e.Attribute("Name") ?? "" };
                s.Taxonomies.Add(t);
                LoadEntries(s, e, t.ID, 0);
            }
            foreach (XElement e in root.Elements("TemplatePack"))
                s.Packs.Add(new PackRec
                {
                    ID = (int)e.Attribute("ID"),
                    Room = (int)e.Attribute("DataRoom"),
                    Name = (string)e.Attribute("Name") ?? "",
                    Templates = e.Elements("Template").Select(t => (int)t.Attribute("Document")).ToList(),
                });
            foreach (XElement e in root.Elements("AutomationTemplate"))
                s.AutomationTemplates.Add(new NameIdRec { ID = (int)e.Attribute("ID"), Site = (int?)e.Attribute("Site") ?? 0, Name = (string)e.Attribute("Name") ?? "" });
            foreach (XElement e in root.Elements("Message"))
                s.Messages.Add(new MessageRec { ID = (int)e.Attribute("ID"), Text = e.Value.Trim(), Users = Words((string)e.Attribute("Users") ?? "*") });
            foreach (XElement e in root.Elements("ApiClient"))
                s.ApiClients.Add(new ApiClientRec { ID = (string)e.Attribute("ID") ?? "", Secret = (string)e.Attribute("Secret") ?? "", User = (string)e.Attribute("User") ?? "", Actions = Words((string)e.Attribute("Actions")) });

            // New ids start above every id the file uses, whatever the kind.
            var ids = new List<int> { 0 };
            ids.AddRange(s.Sites.Select(x => x.ID)); ids.AddRange(s.Users.Select(x => x.ID)); ids.AddRange(s.Rooms.Select(x => x.ID));
            ids.AddRange(s.Items.Select(x => x.ID)); ids.AddRange(s.Docs.Select(x => x.ID)); ids.AddRange(s.TaxEntries.Select(x => x.ID));
            ids.AddRange(s.Taxonomies.Select(x => x.ID)); ids.AddRange(s.Packs.Select(x => x.ID)); ids.AddRange(s.Matters.Select(x => x.ID));
            ids.AddRange(s.AutomationTemplates.Select(x => x.ID)); ids.AddRange(s.Messages.Select(x => x.ID));
            ids.AddRange(s.Rooms.SelectMany(r => r.BusinessProcesses.Select(b => b.Key)));
            s.nextId = ids.Max();
            return s;
        }

        static DocRec LoadDoc(XElement de, int item)
        {
            var d = new DocRec
            {
                ID = (int)de.Attribute("ID"),
                Item = item,
                Name = (string)de.Attribute("Name") ?? "",
                Extension = (string)de.Attribute("Extension") ?? "",
                Description = (string)de.Attribute("Description") ?? "",
                HealthWarning = (string)de.Attribute("HealthWarning") ?? "",
                QuestionnaireURL = (string)de.Attribute("QuestionnaireURL") ?? "",
                Link = (string)de.Attribute("Link") ?? "",
                LastEditBy = (string)de.Attribute("LastEditBy") ?? "",
                LastEditDate = (DateTime?)de.Attribute("LastEditDate") ?? DateTime.Now,
            };
            XElement c = de.Element("Content");
            if (c != null)
                d.Data = (string)c.Attribute("Encoding") == "text" ? Encoding.UTF8.GetBytes(c.Value) : Convert.FromBase64String(c.Value.Trim());
            d.Versions.Add(new VersionRec { Number = 1, FileName = d.Name + d.Extension, By = d.LastEditBy, Date = d.LastEditDate, Data = d.Data });
            foreach (XElement ce in de.Elements("Comment"))
                d.Comments.Add(new CommentRec { User = (string)ce.Attribute("User") ?? "", Date = (DateTime?)ce.Attribute("Date") ?? DateTime.Now, Text = ce.Value.Trim() });
            XElement note = de.Element("DraftingNote");
            if (note != null)
            {
                d.DraftingNote = string.Concat(note.Nodes().OfType<XText>().Select(t => t.Value)).Trim();
                d.DraftingDocs = note.Elements("DraftingDocument").Select(x => (int)x.Attribute("ID")).ToList();
            }
            return d;
        }

        static void LoadEntries(Store s, XElement parent, int taxonomy, int parentId)
        {
            foreach (XElement e in parent.Elements("Entry"))
            {
                var t = new TaxEntryRec
                {
                    ID = (int)e.Attribute("ID"),
                    Taxonomy = taxonomy,
                    Parent = parentId,
                    Text = (string)e.Attribute("Text") ?? "",
                    Value = (string)e.Attribute("Value") ?? (string)e.Attribute("Text") ?? "",
                    FieldName = (string)e.Attribute("FieldName") ?? "",
                };
                s.TaxEntries.Add(t);
                LoadEntries(s, e, taxonomy, t.ID);
            }
        }

        /// <summary>The element's content as text: its child markup, or its text when it has none.</summary>
        static string Inner(XElement e)
        {
            if (e == null) return "";
            XElement child = e.Elements().FirstOrDefault();
            return child != null ? child.ToString(SaveOptions.DisableFormatting) : e.Value.Trim();
        }

        static List<string> Words(string s)
        {
            return (s ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x != "").ToList();
        }

        static List<int> Ints(string s)
        {
            return Words(s).Select(int.Parse).ToList();
        }
    }
}
