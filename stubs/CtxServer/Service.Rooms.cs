// Stand-in for the document server's site, data room, list, taxonomy, item and form web methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SydeNia.GalteniaCTXDataService;

namespace CtxServer
{
    public partial class Service
    {
        // ------------------------------------------------------------ sites and data rooms

        public object ListSitesForUserGetDefaultForOfficeApp(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            c.Out("DefaultUserSite", u.DefaultSite);
            return s.Sites.Where(x => u.Sites.Contains(x.ID)).Select(x => new SiteInformation { DataID = x.ID, SiteName = x.Name }).ToArray();
        }

        IEnumerable<RoomRec> RoomsFor(UserRec u, int site)
        {
            return s.Rooms.Where(r => SeesRoom(u, r) && (site == 0 || r.Site == site));
        }

        public object GetDataroomsForOfficeApplication2(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            string app = c.Get<OfficeApplication>("oApp").ToString();
            return RoomsFor(u, c.Int("ClientCompanyID"))
                .Where(r => r.Apps.Count == 0 || r.Apps.Contains(app, StringComparer.OrdinalIgnoreCase))
                .Select(r => Room2(r, c.Bool("AddFullStructure"))).ToArray();
        }

        /// <summary>A room the user can't see, or none, comes back empty (DataID 0), which the client checks.</summary>
        public object GetDataroom(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            RoomRec r = s.Room(c.Int("ApplicationID"));
            if (!SeesRoom(u, r)) return new DataRoomInformation2 { UserPermisions = new string[0] };
            return Room2(r, c.Bool("AddFullStructure"));
        }

        public object GetDataRoomsListAutomate(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            return RoomsFor(u, c.Int("CompanyID")).Select(Room1).ToArray();
        }

        public object GetApplicationName(Call c)
        {
            RoomRec r = s.Room(c.Int("ApplicationID"));
            if (r == null) throw new SoapFault("Client", "Data room " + c.Int("ApplicationID") + " not found.");
            return r.Name;
        }

        public object GetApplicationClauseField(Call c)
        {
            RoomRec r = s.Room(c.Int("ApplicationID"));
            if (r == null) throw new SoapFault("Client", "Data room " + c.Int("ApplicationID") + " not found.");
            c.Out("DocumentTypeField", r.DocumentTypeField);
            c.Out("ClauseValue", r.ClauseValue);
            return r.ClauseField;
        }

        public object GetTemplatePacksForApplication(Call c)
        {
            return s.Packs.Where(p => p.Room == c.Int("ApplicationID")).Select(p => p.ID).ToArray();
        }

        public object GetAutomationTemplates(Call c)
        {
            UserOrFault(c.Str("UserEmail"));
            int site = c.Int("CompanyID");
            c.Out("WSErrormessage", "");
            return s.AutomationTemplates.Where(t => t.Site == 0 || site == 0 || t.Site == site).Select(t => new NameIDPair { ID = t.ID, Name = t.Name }).ToArray();
        }

        // ------------------------------------------------------------ summary XML and form design

        public object GetTBDataroomXML(Call c)
        {
            RoomRec r = s.Room(c.Int("DataroomID"));
            if (r == null) throw new SoapFault("Client", "Data room " + c.Int("DataroomID") + " not found.");
            if (string.IsNullOrWhiteSpace(r.SummaryXML)) throw new SoapFault("Server", "Root element is missing.");
            return r.SummaryXML;
        }

        public object GetTBDataroomXML2(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            RoomRec r = s.Room(c.Int("DataroomID"));
            if (!SeesRoom(u, r)) throw new SoapFault("Client", "Data room " + c.Int("DataroomID") + " not found.");
            if (string.IsNullOrWhiteSpace(r.SummaryXML)) throw new SoapFault("Server", "Root element is missing.");
            return r.SummaryXML;
        }

        /// <summary>The room's input or summary form as XML, as the add-ins read it:
        /// FormFields/Section[@Name,@DatabaseValue,@Display]/&lt;kind&gt;[@Name,@LabelText,...]/Choices/Choice[@Name,@Description],
        /// where the field element is named by its kind (TextField, ChoiceField, SignatureImage, ...) and
        /// its Name is its database value; a section's database value starts with XmlField.</summary>
        static XElement Form(string xml)
        {
            return string.IsNullOrWhiteSpace(xml) ? new XElement("FormFields") : XElement.Parse(xml);
        }

        /// <summary>The form's field with that database value, in any section.</summary>
        static XElement Field(XElement form, string db)
        {
            return form.Elements("Section").Elements().FirstOrDefault(f => (string)f.Attribute("Name") == db);
        }

        static XElement Section(XElement form, string name, string dbValue, string style)
        {
            XElement sec = form.Elements("Section").FirstOrDefault(x => (string)x.Attribute("Name") == name);
            if (sec == null)
            {
                sec = new XElement("Section", new XAttribute("Name", name ?? ""), new XAttribute("DatabaseValue", dbValue), new XAttribute("Display", style ?? ""));
                form.Add(sec);
            }
            return sec;
        }

        RoomRec RoomOrFault(int id)
        {
            RoomRec r = s.Room(id);
            if (r == null) throw new SoapFault("Client", "Data room " + id + " not found.");
            return r;
        }

        public object AddSectionToFormGetDBValue(Call c)
        {
            RoomRec r = RoomOrFault(c.Int("ApplicationID"));
            string name = c.Str("sectionName");
            bool summary = c.Get<SydeNia.GalteniaCTXDataService.XmlType>("FormsType") == SydeNia.GalteniaCTXDataService.XmlType.Summary;
            XElement input = Form(r.InputXML), sum = Form(r.SummaryXML);
            // The same section in the other form keeps its database value.
            XElement other = (summary ? input : sum).Elements("Section").FirstOrDefault(x => (string)x.Attribute("Name") == name);
            string db = other != null ? (string)other.Attribute("DatabaseValue") : "XmlField" + s.NewId();
            XElement sec = Section(summary ? sum : input, name, db, c.Str("DisplayStyle"));
            r.InputXML = input.ToString(SaveOptions.DisableFormatting);
            r.SummaryXML = sum.ToString(SaveOptions.DisableFormatting);
            return (string)sec.Attribute("DatabaseValue");
        }

        /// <summary>Adds the field to the named section of both forms and returns its database value.
        /// FieldName is its kind; each "Setting|value" becomes an attribute, each "Name|Description" a choice.</summary>
        public object AddFieldDataToApplication(Call c)
        {
            RoomRec r = RoomOrFault(c.Int("ApplicationID"));
            string db = "F" + s.NewId();
            string[] choices = c.Get<string[]>("Choices") ?? new string[0];
            var field = new XElement(c.Str("FieldName"), new XAttribute("Name", db),
                (c.Get<string[]>("FieldSettings") ?? new string[0]).Select(x => x.Split(new[] { '|' }, 2)).Select(x => new XAttribute(x[0], x.Length > 1 ? x[1] : "")),
                choices.Length == 0 ? null : new XElement("Choices", choices.Select(x => x.Split(new[] { '|' }, 2))
                    .Select(x => new XElement("Choice", new XAttribute("Name", x[0]), new XAttribute("Description", x.Length > 1 ? x[1] : x[0])))));
            XElement input = Form(r.InputXML), sum = Form(r.SummaryXML);
            string secName = c.Str("SectionName");
            XElement inSec = Section(input, secName, "XmlField" + s.NewId(), "");
            Section(sum, secName, (string)inSec.Attribute("DatabaseValue"), "").Add(new XElement(field));
            inSec.Add(field);
            r.InputXML = input.ToString(SaveOptions.DisableFormatting);
            r.SummaryXML = sum.ToString(SaveOptions.DisableFormatting);
            return db;
        }

        public object DeleteFieldDataFromApplication2(Call c)
        {
            RoomRec r = RoomOrFault(c.Int("ApplicationID"));
            string db = c.Str("DatabaseValue");
            XElement input = Form(r.InputXML), sum = Form(r.SummaryXML);
            var found = new[] { Field(input, db), Field(sum, db) }.Where(f => f != null).ToList();
            if (found.Count == 0) throw new SoapFault("Client", "Field " + db + " not found.");
            found.ForEach(f => f.Remove());
            r.InputXML = input.ToString(SaveOptions.DisableFormatting);
            r.SummaryXML = sum.ToString(SaveOptions.DisableFormatting);
            return null;
        }

        public object MoveFieldToSection(Call c)
        {
            RoomRec r = RoomOrFault(c.Int("ApplicationID"));
            string db = c.Str("DatabaseValue"), secName = c.Str("SectionName");
            XElement input = Form(r.InputXML), sum = Form(r.SummaryXML);
            bool moved = false;
            foreach (XElement form in new[] { input, sum })
            {
                XElement f = Field(form, db);
                if (f == null) continue;
                f.Remove();
                XElement other = (form == input ? sum : input).Elements("Section").FirstOrDefault(x => (string)x.Attribute("Name") == secName);
                Section(form, secName, other != null ? (string)other.Attribute("DatabaseValue") : "XmlField" + s.NewId(), "").Add(f);
                moved = true;
            }
            if (!moved) throw new SoapFault("Client", "Field " + db + " not found.");
            r.InputXML = input.ToString(SaveOptions.DisableFormatting);
            r.SummaryXML = sum.ToString(SaveOptions.DisableFormatting);
            return null;
        }

        // ------------------------------------------------------------ lists

        public object GetSystemListsWithQuestionnaireLinks(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            int site = c.Int("ClientCompanyID");
            c.Out("QuestionnaireLinks", s.Links.Where(l => l.Site == 0 || site == 0 || l.Site == site)
                .Select(l => new GalteniaLinkItem { LinkText = l.Text, LinkURL = l.Url }).ToArray());

            var lists = new List<CTXListObject>();
            foreach (ListRec l in s.Lists)
            {
                RoomRec r = s.Room(l.Room);
                if (!SeesRoom(u, r) || (site != 0 && r.Site != site) || (l.Site != 0 && site != 0 && l.Site != site)) continue;
                bool canEdit = r.Permissions.Contains("IsAuthor");
                lists.Add(new CTXListObject
                {
                    Name = l.Name,
                    Description = l.Description,
                    IsClause = l.IsClause,
                    IsRecentlyEdited = false,
                    Contents = s.Items.Where(i => i.Room == r.ID && !i.Archived).Select(i => ListItem(i, s.Docs.Where(d => d.Item == i.ID), canEdit)).ToArray(),
                });
            }
            // The documents of this site the user edited last, newest first, grouped by their items.
            var mine = s.Docs.Where(d => string.Equals(d.LastEditBy, u.Email, StringComparison.OrdinalIgnoreCase) && SeesRoom(u, RoomOfDoc(d)) && (site == 0 || RoomOfDoc(d).Site == site))
                .OrderByDescending(d => d.LastEditDate).Take(10).ToList();
            if (mine.Count > 0)
                lists.Add(new CTXListObject
                {
                    Name = "Recently edited",
                    Description = "Documents you edited last",
                    IsRecentlyEdited = true,
                    Contents = mine.GroupBy(d => d.Item).Select(g => ListItem(s.Item(g.Key), g, s.Room(s.Item(g.Key).Room).Permissions.Contains("IsAuthor"))).ToArray(),
                });
            return lists.ToArray();
        }

        CTXListItemObject ListItem(ItemRec i, IEnumerable<DocRec> docs, bool canEdit)
        {
            return new CTXListItemObject
            {
                ItemID = i.ID,
                ItemName = i.Name,
                Description = i.Fields.Where(f => f.Key == "Description").Select(f => f.Value).FirstOrDefault() ?? "",
                searchKvps = string.Join(";", i.Fields.Select(f => f.Key + "=" + f.Value)),
                ItemLink = "",
                supportingDocs = docs.Select(DocInfo).ToArray(),
                ParentListType = CTXListType.List,
                IconImageURL = "",
                UserHasEditPerms = canEdit,
            };
        }

        // ------------------------------------------------------------ taxonomy

        /// <summary>An entry with the field it files under (RepeaterPath) and, as PrimaryKVPS, the
        /// field values of it and its parents that name a field.</summary>
        TaxonomyEntry Entry(TaxEntryRec e, bool withChildren)
        {
            var kvps = new List<FormFieldsKeyValuePairs>();
            for (TaxEntryRec x = e; x != null; x = s.TaxEntries.FirstOrDefault(p => p.ID == x.Parent))
                if (x.FieldName != "") kvps.Insert(0, new FormFieldsKeyValuePairs { DatabaseField = x.FieldName, value = x.Value });
            return new TaxonomyEntry
            {
                ID = e.ID,
                ShownText = e.Text,
                StoredValue = e.Value,
                ParentEntryID = e.Parent,
                FieldName = e.FieldName,
                RepeaterPath = e.FieldName,
                childNodes = withChildren ? s.TaxEntries.Where(x => x.Parent == e.ID).Select(x => Entry(x, false)).ToArray() : new TaxonomyEntry[0],
                PrimaryKVPS = kvps.ToArray(),
            };
        }

        public object GetTaxonomyLevelWithRootInfoForUser(Call c)
        {
            UserOrFault(c.Str("UserEmail"));
            int parent = c.Int("CurrentParent"), taxId = c.Int("TaxonomyID");
            TaxEntryRec current = parent == 0 ? null : s.TaxEntries.FirstOrDefault(e => e.ID == parent);
            if (parent != 0 && current == null) throw new SoapFault("Client", "Taxonomy entry " + parent + " not found.");
            if (taxId == 0 && current != null) taxId = current.Taxonomy;
            TaxRec tax = s.Taxonomies.FirstOrDefault(t => t.ID == taxId);
            if (tax == null) throw new SoapFault("Client", "Taxonomy " + taxId + " not found.");

            var chain = new List<TaxonomyEntry>();
            for (TaxEntryRec e = current; e != null; e = s.TaxEntries.FirstOrDefault(x => x.ID == e.Parent))
                chain.Insert(0, Entry(e, false));
            c.Out("Parents", chain.ToArray());
            c.Out("RootFolders", s.TaxEntries.Where(e => e.Taxonomy == tax.ID && e.Parent == 0).Select(e => Entry(e, false)).ToArray());
            c.Out("TaxonomyName", tax.Name);
            return s.TaxEntries.Where(e => e.Taxonomy == tax.ID && e.Parent == parent).Select(e => Entry(e, true)).ToArray();
        }

        TaxEntryRec AddEntry(int taxId, int parent, string text, string value, string field)
        {
            if (!s.Taxonomies.Any(t => t.ID == taxId)) throw new SoapFault("Client", "Taxonomy " + taxId + " not found.");
            if (parent != 0 && !s.TaxEntries.Any(e => e.ID == parent && e.Taxonomy == taxId)) throw new SoapFault("Client", "Taxonomy entry " + parent + " not found.");
            value = string.IsNullOrEmpty(value) ? text : value;
            TaxEntryRec existing = s.TaxEntries.FirstOrDefault(e => e.Taxonomy == taxId && e.Parent == parent && e.Value == value);
            if (existing != null) return existing;
            var n = new TaxEntryRec { ID = s.NewId(), Taxonomy = taxId, Parent = parent, Text = text ?? value, Value = value, FieldName = field ?? "" };
            s.TaxEntries.Add(n);
            return n;
        }

        public object SubmitSingleNewTaxonomyEntryReturnsEntry(Call c)
        {
            return Entry(AddEntry(c.Int("TaxonomyID"), c.Int("ParentTaxonomyID"), c.Str("Name"), c.Str("Value"), ""), true);
        }

        /// <summary>Adds the entries (and their childNodes) and answers with an element listing what
        /// was stored; the client appends its inner XML.</summary>
        public object SubmitNewTaxonomyEntries(Call c)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("TaxonomyEntries");
            doc.AppendChild(root);
            Action<TaxonomyEntry[], int> add = null;
            add = (entries, parent) =>
            {
                foreach (TaxonomyEntry t in entries ?? new TaxonomyEntry[0])
                {
                    if (t == null) continue;
                    TaxEntryRec n = AddEntry(c.Int("TaxonomyID"), parent, t.ShownText, t.StoredValue, t.FieldName);
                    XmlElement e = doc.CreateElement("Entry");
                    e.SetAttribute("ID", n.ID.ToString());
                    e.SetAttribute("ParentEntryID", n.Parent.ToString());
                    e.SetAttribute("ShownText", n.Text);
                    e.SetAttribute("StoredValue", n.Value);
                    root.AppendChild(e);
                    add(t.childNodes, n.ID);
                }
            };
            add(c.Get<TaxonomyEntry[]>("Values"), c.Int("ParentTaxonomyID"));
            return root;
        }

        // ------------------------------------------------------------ items (claims)

        public object GetDataRoomItemByID(Call c)
        {
            return ItemInfo(ItemOrFault(c.Int("ClaimID")));
        }

        public object ListRunningMattersForDataRoomItem(Call c)
        {
            return ItemOrFault(c.Int("dataRoomItemID")).Matters.Select(m => new MatterInformation { DataID = m }).ToArray();
        }

        public object CanEditClaim(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            ItemRec it = s.Item(c.Int("ClaimID"));
            if (u == null || it == null || it.Archived) return false;
            RoomRec r = s.Room(it.Room);
            return SeesRoom(u, r) && (r.Permissions.Contains("IsAuthor") || string.Equals(it.CreatedBy, u.Email, StringComparison.OrdinalIgnoreCase));
        }

        public object MaxDocumentsReached(Call c)
        {
            ItemRec it = ItemOrFault(c.Int("ClaimID"));
            RoomRec r = s.Room(it.Room);
            return r != null && r.MaxDocuments > 0 && s.Docs.Count(d => d.Item == it.ID) >= r.MaxDocuments;
        }

        public object AddNewClaim(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            RoomRec r = s.Room(c.Int("ApplicationID"));
            if (u == null) { c.Out("Errormessage", "Unknown user."); return false; }
            if (!SeesRoom(u, r)) { c.Out("Errormessage", "Data room " + c.Int("ApplicationID") + " not found."); return false; }
            int site = c.Int("siteID");
            if (site != 0 && r.Site != site) { c.Out("Errormessage", "Data room " + r.ID + " is not in company " + site + "."); return false; }
            var kvps = c.Get<FormFieldsKeyValuePairs[]>("ClaimParams") ?? new FormFieldsKeyValuePairs[0];
            var it = new ItemRec { ID = s.NewId(), Room = r.ID, CreatedBy = u.Email, ClauseEditDate = DateTime.Now };
            MergeFields(it, kvps);
            it.Name = it.Fields.Where(f => f.Key == "Title" || f.Key == "Name").Select(f => f.Value).FirstOrDefault()
                      ?? it.Fields.Select(f => f.Value).FirstOrDefault(v => v != "") ?? (r.Name + " " + it.ID);
            s.Items.Add(it);
            c.Out("ClaimData", ItemInfo(it));
            c.Out("Errormessage", "");
            return true;
        }

        public object UpdateClaimMergeRepeaterData(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            ItemRec it = s.Item(c.Int("ClaimID"));
            if (u == null || it == null || !SeesRoom(u, s.Room(it.Room))) { c.Out("ErrorMessage", "Data room item " + c.Int("ClaimID") + " not found."); return false; }
            MergeFields(it, c.Get<FormFieldsKeyValuePairs[]>("ClaimParams"));
            c.Out("updateItem", ItemInfo(it));
            c.Out("ErrorMessage", "");
            return true;
        }

        public object ReindexAppList(Call c)
        {
            RoomRec r = RoomOrFault(c.Int("ApplicationID"));
            foreach (int id in c.Get<int[]>("ClaimsToIndex") ?? new int[0])
            {
                ItemRec it = s.Item(id);
                if (it == null || it.Room != r.ID) throw new SoapFault("Client", "Item " + id + " is not in data room " + r.ID + ".");
                it.LastIndexed = DateTime.Now;
            }
            return null;
        }
    }
}
