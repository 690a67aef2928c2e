// Stand-in for the document server's assembly, automation, signature, system message and event
// log web methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using SydeNia.GalteniaCTXDataService;

namespace CtxServer
{
    public partial class Service
    {
        // ------------------------------------------------------------ document assembly

        List<DocRec> TemplatesFor(ItemRec it)
        {
            return s.Packs.Where(p => p.Room == it.Room).SelectMany(p => p.Templates).Distinct()
                .Select(id => s.Doc(id)).Where(d => d != null).ToList();
        }

        public object GetClaimTemplatePackDocuments(Call c)
        {
            return TemplatesFor(ItemOrFault(c.Int("ClaimID"))).Select(d => new AssemblyTemplate { TemplateID = d.ID, DocumentName = d.Name }).ToArray();
        }

        public object GetClaimTemplatePackDocumentsWithLanguage(Call c)
        {
            UserOrFault(c.Str("userEmail"));
            return GetClaimTemplatePackDocuments(c);
        }

        /// <summary>The template filled with the item's data: in a text template each [[Field]] gets
        /// the item's value; other kinds are copied. Kept with a new id for the Get*Document calls.</summary>
        AssembledRec Assemble(ItemRec it, DocRec template)
        {
            byte[] data = template.Data;
            if (IsText(template))
            {
                string text = Encoding.UTF8.GetString(template.Data);
                text = Regex.Replace(text, @"\[\[([^\]]+)\]\]", m =>
                {
                    string key = m.Groups[1].Value.Trim();
                    if (key == "ItemName") return it.Name;
                    var f = it.Fields.FirstOrDefault(x => x.Key == key);
                    return f.Key == null ? "" : f.Value;
                });
                data = Encoding.UTF8.GetBytes(text);
            }
            AssembledRec a = s.Assembled.FirstOrDefault(x => x.Claim == it.ID && x.Template == template.ID);
            if (a == null) { a = new AssembledRec { ID = s.NewId(), Claim = it.ID, Template = template.ID }; s.Assembled.Add(a); }
            a.Title = template.Name + " - " + it.Name + template.Extension;
            a.Data = data;
            return a;
        }

        static AssembledDocument Assembled(AssembledRec a)
        {
            return new AssembledDocument { DocumentID = a.ID, DocumentName = a.Title, DocumentData = a.Data };
        }

        public object GetAssembledDocumentsForClaim(Call c)
        {
            ItemRec it = ItemOrFault(c.Int("ClaimID"));
            return TemplatesFor(it).Select(t => Assembled(Assemble(it, t))).ToArray();
        }

        /// <summary>Only the listed templates (by template document id or template pack id).</summary>
        public object DownloadAllClaimDocumentsAssembledFiltered(Call c)
        {
            ItemRec it = ItemOrFault(c.Int("ClaimID"));
            var ids = new HashSet<int>(c.Get<int[]>("TemplatesTemplatePackIDList") ?? new int[0]);
            var inPacks = new HashSet<int>(s.Packs.Where(p => ids.Contains(p.ID)).SelectMany(p => p.Templates));
            return TemplatesFor(it).Where(t => ids.Contains(t.ID) || inPacks.Contains(t.ID)).Select(t => Assembled(Assemble(it, t))).ToArray();
        }

        byte[] AssembledById(Call c)
        {
            AssembledRec a = s.Assembled.FirstOrDefault(x => x.ID == c.Int("DocumentId"));
            if (a == null) throw new SoapFault("Client", "Assembled document " + c.Int("DocumentId") + " not found.");
            c.Out("Title", a.Title);
            return a.Data;
        }

        public object GetAssembledDocument(Call c) { return AssembledById(c); }
        public object GetAssembledDocumentLogDownload(Call c) { UserOrFault(c.Str("UserEmail")); return AssembledById(c); }
        public object GetAssembledDocumentPdf(Call c) { throw new SoapFault("Server", "This server cannot convert documents to PDF."); }
        public object GetAssembledDocumentPdfLogDownload(Call c) { throw new SoapFault("Server", "This server cannot convert documents to PDF."); }

        public object GetAssembledDocumentByEwsIDLogDownload(Call c)
        {
            UserOrFault(c.Str("UserEmail"));
            if (c.Bool("IsPdf")) throw new SoapFault("Server", "This server cannot convert documents to PDF.");
            ItemRec it = ItemOrFault(c.Int("ClaimID"));
            DocRec t = DocOrFault(c.Int("EwsID"));
            AssembledRec a = Assemble(it, t);
            c.Out("Title", a.Title);
            return a.Data;
        }

        /// <summary>The clause text of a clause item: its most recently edited document.</summary>
        public object GetClaimClauseData(Call c)
        {
            ItemRec it = ItemOrFault(c.Int("ClaimID"));
            DocRec d = s.Docs.Where(x => x.Item == it.ID && x.Link == "").OrderByDescending(x => x.LastEditDate).FirstOrDefault();
            if (d == null) { c.Out("Err", "The item has no clause document."); return null; }
            c.Out("Err", "");
            return d.Data;
        }

        // ------------------------------------------------------------ automation

        /// <summary>Makes a copy of the document a template of the data room (its automation pack)
        /// and answers with that room's id; NewEWSID is the template's document id.</summary>
        int Automate(Call c, int automationTemplate)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            DocRec d = DocOrFault(c.Int("EwsID"));
            RoomRec r = s.Room(c.Int("ApplicationID")) ?? RoomOfDoc(d);
            if (!SeesRoom(u, r)) throw new SoapFault("Client", "Data room " + c.Int("ApplicationID") + " not found.");
            string packName = "Automated templates";
            if (automationTemplate > 0)
            {
                NameIdRec t = s.AutomationTemplates.FirstOrDefault(x => x.ID == automationTemplate);
                if (t == null) throw new SoapFault("Client", "Automation template " + automationTemplate + " not found.");
                packName = t.Name;
            }
            PackRec pack = s.Packs.FirstOrDefault(p => p.Room == r.ID && p.Name == packName);
            if (pack == null) { pack = new PackRec { ID = s.NewId(), Room = r.ID, Name = packName }; s.Packs.Add(pack); }
            DocRec copy = AddDocument(s.Item(d.Item), d.Name + " (template)" + d.Extension, d.Data, u.Email);
            pack.Templates.Add(copy.ID);
            c.Out("NewEWSID", copy.ID);
            return r.ID;
        }

        public object AddDocumentToBusinessProcess(Call c) { return Automate(c, 0); }
        public object AddDocumentToBusinessProcessAT(Call c) { return Automate(c, c.Int("AutomationTemplate")); }

        // ------------------------------------------------------------ signatures

        string Signature(UserRec signee, string requestedBy, string title)
        {
            if (signee.Signature == "") return "";   // no signature on file: the client asks for one
            s.SignatureLog.Add(new SignatureLogRec { Signee = signee.Email, RequestedBy = requestedBy, Title = title ?? "", Date = DateTime.Now });
            return signee.Signature;
        }

        public object GetSignatureForDocument(Call c)
        {
            UserRec u = UserOrFault(c.Str("userEmail"));
            return Signature(u, u.Email, c.Get<SignatureLogInformation>("logInformation")?.DocumentTitle);
        }

        /// <summary>userEmail's signature, asked for by delegateEmail, who must be one of its delegates.</summary>
        public object GetDelegateSignatureForDocument(Call c)
        {
            UserRec signee = UserOrFault(c.Str("userEmail"));
            string by = c.Str("delegateEmail");
            if (!signee.Delegates.Contains(by, StringComparer.OrdinalIgnoreCase))
                throw new SoapFault("Client", by + " may not sign for " + signee.Email + ".");
            return Signature(signee, by, c.Get<SignatureLogInformationWithDelegate>("logInformation")?.DocumentTitle);
        }

        public object GetDelegatedSignees(Call c)
        {
            string by = c.Str("delegateUserEmail");
            return s.Users.Where(u => u.Delegates.Contains(by, StringComparer.OrdinalIgnoreCase))
                .Select(u => new UserInformation { DisplayName = u.DisplayName, Email = u.Email }).ToArray();
        }

        RoutingRec Routing(Call c, string kind, int room, int claim)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            byte[] data = c.Get<byte[]>("DocumentData");
            if (data == null || data.Length == 0) throw new SoapFault("Client", "No document data.");
            var r = new RoutingRec { ID = s.NewId(), Kind = kind, Room = room, Claim = claim, Title = c.Str("DocumentTitle"), User = u.Email, Data = data };
            s.Routings.Add(r);
            return r;
        }

        public object SubmitSignatureRoutingTemplateFromClient(Call c)
        {
            int room = c.Int("ApplicationID"), claim = c.Int("AssemblyClaimID");
            if (room != 0 && s.Room(room) == null) { c.Out("Error", "Data room " + room + " not found."); return false; }
            if (claim != 0 && s.Item(claim) == null) { c.Out("Error", "Data room item " + claim + " not found."); return false; }
            RoutingRec r = Routing(c, "SignatureRouting", room, claim);
            c.Out("Error", "");
            c.Out("SendMailUrl", c.BaseUrl + "/signatureRouting.aspx?RoutingID=" + r.ID);
            return true;
        }

        public object SubmitAutoSignTemplate(Call c)
        {
            RoutingRec r = Routing(c, "AutoSign", 0, 0);
            c.Out("Error", "");
            c.Out("RoutingURL", c.BaseUrl + "/autoSign.aspx?RoutingID=" + r.ID);
            return true;
        }

        // ------------------------------------------------------------ system messages and the event log

        public object CheckOfficeSystemToUserMessages(Call c)
        {
            string email = c.Str("UserEmail");
            MessageRec m = s.Messages.FirstOrDefault(x => !x.ReadBy.Contains(email)
                && (x.Users.Contains("*") || x.Users.Contains(email, StringComparer.OrdinalIgnoreCase)));
            if (m == null) { c.Out("Message", ""); c.Out("MessageID", 0); return false; }
            c.Out("Message", HttpUtility.HtmlEncode(m.Text));
            c.Out("MessageID", m.ID);
            return true;
        }

        public object LogSystemMessageRead(Call c)
        {
            MessageRec m = s.Messages.FirstOrDefault(x => x.ID == c.Int("MessageID"));
            if (m == null) throw new SoapFault("Client", "Message " + c.Int("MessageID") + " not found.");
            m.ReadBy.Add(c.Str("UserEmail"));
            return null;
        }

        public object WriteToExceptionEventLog(Call c)
        {
            var e = new EventLogRec { Date = DateTime.Now, User = c.Str("UserEmail"), Message = c.Str("Message"), StackTrace = c.Str("StackTrace"), Source = c.Str("EventSource") };
            s.EventLog.Add(e);
            Console.WriteLine("Client error from " + (e.User == "" ? "(not signed in)" : e.User) + " in " + e.Source + ": " + e.Message);
            return null;
        }
    }
}
