// Stand-in for the document server's document web methods: uploads, versions, pending documents,
// downloads, comments, drafting notes, search and document details.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using SydeNia.GalteniaCTXDataService;

namespace CtxServer
{
    public partial class Service
    {
        // ------------------------------------------------------------ uploads

        bool Upload(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            ItemRec it = s.Item(c.Int("ListItemID"));
            byte[] data = c.Get<byte[]>("ItemData");
            string err = null;
            if (u == null) err = "Unknown user.";
            else if (it == null || !SeesRoom(u, s.Room(it.Room))) err = "Data room item " + c.Int("ListItemID") + " not found.";
            else if (it.Archived) err = "The item is archived.";
            else if (data == null) err = "No document data.";
            else
            {
                RoomRec r = s.Room(it.Room);
                if (r.MaxDocuments > 0 && s.Docs.Count(d => d.Item == it.ID) >= r.MaxDocuments) err = "The item already has the most documents allowed (" + r.MaxDocuments + ").";
            }
            if (err != null) { c.Out("WSErrormessage", err); return false; }
            DocRec doc = AddDocument(it, c.Str("DocumentTitle"), data, u.Email);
            c.Out("WSErrormessage", "");
            c.Out("DocumentID", doc.ID);
            return true;
        }

        public object UploadSupportingDocumentToListItemRetrievesDocument(Call c) { return Upload(c); }

        /// <summary>Same as the indexed upload; search here reads the store directly.</summary>
        public object UploadSupportingDocumentToListItemRetrievesDocumentNoIndex(Call c) { return Upload(c); }

        /// <summary>New content for an existing document, with a comment. In a room with pending
        /// documents the content waits as the pending version until promoted.</summary>
        public object UploadSupportingDocumentToListItemByEWSID_CommentGetsData(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            DocRec d = s.Doc(c.Int("EWSID"));
            byte[] data = c.Get<byte[]>("ItemData");
            RoomRec r = RoomOfDoc(d);
            if (u == null || d == null || !SeesRoom(u, r)) { c.Out("WSErrormessage", "Document " + c.Int("EWSID") + " not found."); return false; }
            if (data == null) { c.Out("WSErrormessage", "No document data."); return false; }
            if (r.PendingDocuments) { d.Pending = data; d.PendingBy = u.Email; }
            else NewVersion(d, data, null, u.Email);
            string comment = c.Str("Comment");
            if (comment.Trim() != "") d.Comments.Add(new CommentRec { User = u.Email, Date = DateTime.Now, Text = comment });
            c.Out("WSErrormessage", "");
            c.Out("ListItemID", ItemInfo(s.Item(d.Item)));
            c.Out("applicationInformation", Room1(r));
            return true;
        }

        /// <summary>Replaces the content: a new current version.</summary>
        public object UpdateEWSItem(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            DocRec d = s.Doc(c.Int("EWSID"));
            byte[] data = c.Get<byte[]>("ItemData");
            if (u == null || d == null || !SeesRoom(u, RoomOfDoc(d))) { c.Out("Error", "Document " + c.Int("EWSID") + " not found."); return false; }
            if (data == null) { c.Out("Error", "No document data."); return false; }
            NewVersion(d, data, null, u.Email);
            c.Out("Error", "");
            return true;
        }

        public object UploadVersionToDocument(Call c)
        {
            DocRec d = DocOrFault(c.Int("EWSID"));
            byte[] data = c.Get<byte[]>("contents") ?? throw new SoapFault("Client", "No document data.");
            int num = c.Int("VersionNum");
            if (num > 0 && d.Versions.Any(v => v.Number == num)) throw new SoapFault("Client", "Version " + num + " already exists.");
            string file = c.Str("FileName");
            NewVersion(d, data, file == "" ? null : file, d.LastEditBy, num);
            return null;
        }

        // ------------------------------------------------------------ pending documents

        public object HasPendingVersion(Call c) { DocRec d = s.Doc(c.Int("ewsid")); return d != null && d.Pending != null; }

        public object EnabledPromotePendingButton(Call c)
        {
            DocRec d = s.Doc(c.Int("ewsid"));
            RoomRec r = RoomOfDoc(d);
            return d != null && d.Pending != null && r != null && r.PendingDocuments;
        }

        public object PromotePendingDocument(Call c)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            DocRec d = s.Doc(c.Int("EWSID"));
            if (u == null || d == null || !SeesRoom(u, RoomOfDoc(d))) { c.Out("ErrorMessage", "Document " + c.Int("EWSID") + " not found."); return false; }
            if (d.Pending == null) { c.Out("ErrorMessage", "The document has no pending version."); return false; }
            NewVersion(d, d.Pending, null, d.PendingBy);
            d.Pending = null;
            d.PendingBy = "";
            c.Out("ErrorMessage", "");
            return true;
        }

        /// <summary>What to ask before saving over a document. Returns the number of pending versions.</summary>
        public object GetDocumentPrompts(Call c)
        {
            DocRec d = DocOrFault(c.Int("DocumentID"));
            RoomRec r = RoomOfDoc(d);
            bool pending = d.Pending != null;
            c.Out("NeedsToLeaveComment", r != null && r.AddCommentOnSave);
            c.Out("ShowPendingWarning", pending);
            c.Out("PendingMessage", pending ? "Submitted by " + d.PendingBy + "." : "");
            // Someone else's pending version blocks the update.
            c.Out("PendingOverrideLocked", pending && !string.Equals(d.PendingBy, c.Str("UserEmail"), StringComparison.OrdinalIgnoreCase));
            return pending ? 1 : 0;
        }

        // ------------------------------------------------------------ downloads

        /// <summary>Fills DocumentData/Link/ErrorMessage; a web link document gives its Link and no bytes.</summary>
        bool Download(Call c, bool usePendingFirst, bool pdf)
        {
            UserRec u = s.User(c.Str("UserEmail"));
            DocRec d = s.Doc(c.Int("EWSId"));
            c.Out("Link", "");
            if (u == null || d == null || !SeesRoom(u, RoomOfDoc(d))) { c.Out("ErrorMessage", "Document " + c.Int("EWSId") + " not found."); return false; }
            if (pdf && !d.Extension.Equals(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                c.Out("ErrorMessage", "This server cannot convert documents to PDF.");
                return false;
            }
            if (d.Link != "") { c.Out("Link", d.Link); c.Out("ErrorMessage", ""); return true; }
            c.Out("DocumentData", usePendingFirst && d.Pending != null ? d.Pending : d.Data);
            c.Out("ErrorMessage", "");
            c.Out("DocumentTitle", d.Name);
            c.Out("DocumentExtension", d.Extension);
            RoomRec r = RoomOfDoc(d);
            c.Out("AllowAutomate", r.BusinessProcesses.Count > 0 || s.AutomationTemplates.Any(t => t.Site == 0 || t.Site == r.Site));
            return true;
        }

        public object DownloadEWSItem(Call c) { return Download(c, false, false); }
        public object DownloadEWSItem2(Call c) { return Download(c, false, c.Bool("PDFConvert")); }
        public object DownloadEWSItem3(Call c) { return Download(c, c.Bool("usePendingFirst"), c.Bool("PDFConvert")); }
        public object DownloadEWSItemAutomateCheck(Call c) { return Download(c, c.Bool("usePendingFirst"), c.Bool("PDFConvert")); }
        public object DownloadEWSItemWithDetails(Call c) { return Download(c, false, false); }

        // ------------------------------------------------------------ comments and notes

        public object AddComment(Call c)
        {
            DocRec d = DocOrFault(c.Int("EWSID"));
            string text = c.Str("comment");
            if (text.Trim() == "") throw new SoapFault("Client", "The comment is empty.");
            d.Comments.Add(new CommentRec { User = c.Str("UserEmail"), Date = DateTime.Now, Text = text });
            return null;
        }

        /// <summary>The document's comments, oldest first, one per line: "date user: text".</summary>
        public object GetComments(Call c)
        {
            DocRec d = DocOrFault(c.Int("EWSID"));
            return string.Join(Environment.NewLine, d.Comments.Select(x =>
                x.Date.ToString("yyyy-MM-dd HH:mm") + " " + (s.User(x.User)?.DisplayName ?? x.User) + ": " + x.Text));
        }

        public object GetDraftingNoteForDoc(Call c)
        {
            DocRec d = DocOrFault(c.Int("EWSID"));
            c.Out("draftingDocuments", d.DraftingDocs.Select(id => s.Doc(id)).Where(x => x != null).Select(DocInfo).ToArray());
            return d.DraftingNote;
        }

        // ------------------------------------------------------------ document details

        public object GetApplicationIDByEWSID(Call c)
        {
            RoomRec r = RoomOfDoc(s.Doc(c.Int("EWSID")));
            return r == null ? 0 : r.ID;
        }

        /// <summary>The data room whose template pack holds this document; 0 when it is no template.</summary>
        public object GetTemplateApplicationIDByEWSID(Call c)
        {
            PackRec p = s.Packs.FirstOrDefault(x => x.Templates.Contains(c.Int("EWSID")));
            return p == null ? 0 : p.Room;
        }

        public object GetSupportingDocumentInformation(Call c) { return DocInfo(DocOrFault(c.Int("EWSID"))); }

        public object IsDocumentAvailable(Call c) { return s.Doc(c.Int("EWSID")) != null; }

        public object GetDocumentLastUpdatedDate(Call c) { return DocOrFault(c.Int("EWSID")).LastEditDate; }

        /// <summary>The address of the document's profile page (a page of the server; not served here).</summary>
        public object GetDocumentProfilePage(Call c)
        {
            DocRec d = DocOrFault(c.Int("EWSID"));
            return c.BaseUrl + "/documentprofile.aspx?EWSID=" + d.ID;
        }

        /// <summary>A text document as HTML; other kinds as a short description of the document.</summary>
        public object GetDocumentHTML(Call c)
        {
            DocRec d = DocOrFault(c.Int("docID"));
            string body = IsText(d) ? "<pre>" + HttpUtility.HtmlEncode(Encoding.UTF8.GetString(d.Data)) + "</pre>"
                : "<p>" + HttpUtility.HtmlEncode(d.Name + d.Extension) + " (" + d.Data.Length + " bytes)</p>";
            return "<html><head><title>" + HttpUtility.HtmlEncode(d.Name) + "</title></head><body>" + body + "</body></html>";
        }

        static bool IsText(DocRec d)
        {
            string e = d.Extension.ToLowerInvariant();
            return e == ".txt" || e == ".xml" || e == ".html" || e == ".htm" || e == ".csv" || e == ".md";
        }

        public object DocumentRecentlyEdited(Call c)
        {
            DocRec d = DocOrFault(c.Int("ewsID"));
            c.Out("threshold", s.RecentEditMinutes);
            bool recent = d.LastEditBy != "" && !string.Equals(d.LastEditBy, c.Str("email"), StringComparison.OrdinalIgnoreCase)
                          && DateTime.Now - d.LastEditDate < TimeSpan.FromMinutes(s.RecentEditMinutes);
            c.Out("editingUserName", recent ? (s.User(d.LastEditBy)?.DisplayName ?? d.LastEditBy) : "");
            return recent;
        }

        /// <summary>Documents in the room (0: every room the user sees) whose name, description,
        /// comments or text contain the term, ignoring case.</summary>
        public object DocumentSearch(Call c)
        {
            UserRec u = UserOrFault(c.Str("UserEmail"));
            int app = c.Int("ApplicationID"), site = c.Int("CompanyID");
            string term = c.Str("SearchTerm").Trim();
            return s.Docs.Where(d =>
            {
                RoomRec r = RoomOfDoc(d);
                if (!SeesRoom(u, r) || (app != 0 && r.ID != app) || (site != 0 && r.Site != site)) return false;
                if (term == "") return true;
                Func<string, bool> has = x => x != null && x.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0;
                return has(d.Name) || has(d.Description) || d.Comments.Any(x => has(x.Text)) || (IsText(d) && has(Encoding.UTF8.GetString(d.Data)));
            }).Select(DocInfo).ToArray();
        }
    }
}
