// Stand-in for the document server's web methods: one handler per operation the suite calls,
// working on the in-memory Store. Written from what SydeNia's callers (OfficeGlobals*.cs) send and
// do with the answers. Each handler has the operation's name and reads its arguments by the
// client's parameter names; outs are set with c.Out(name, value).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using SydeNia;
using SydeNia.GalteniaCTXDataService;

namespace CtxServer
{
    public partial class Service
    {
        /// <summary>Passes every ServerVersionChecker gate in the suite (x.yy.mmdd; highest gate 1.22.1125).</summary>
        public const string ServerVersion = "1.23.0101";

        readonly Store s;
        readonly object gate = new object();
        readonly Dictionary<string, MethodInfo> handlers;
        /// <summary>The web root the current call came to (its pages' addresses start with it).</summary>
        string webRoot = "";

        public Service(Store store)
        {
            s = store;
            handlers = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.ReturnType == typeof(object) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(Call))
                .ToDictionary(m => m.Name, StringComparer.Ordinal);
        }

        public object Invoke(Call c)
        {
            MethodInfo h;
            if (!handlers.TryGetValue(c.Op.Name, out h))
                throw new SoapFault("Server", "The operation " + c.Op.Name + " is not implemented by this server.");
            lock (gate)
            {
                webRoot = c.BaseUrl;
                CheckCompany(c);
                try { return h.Invoke(this, new object[] { c }); }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }
        }

        /// <summary>Calls that carry the company name and GUID (plain, as the client decrypted them
        /// after sign-in; still encrypted in ValidateTwoFactor, which sign-in sends them to as
        /// AttemptLogin2 returned them) must carry this server's.</summary>
        void CheckCompany(Call c)
        {
            string nameParam = new[] { "CompanyName", "companyName", "AdminCompanyName" }.FirstOrDefault(c.Args.ContainsKey);
            string guidParam = new[] { "CompanyGUID", "companyGUID", "AdminCompanyGUID" }.FirstOrDefault(c.Args.ContainsKey);
            if (nameParam == null || guidParam == null) return;
            if (c.Op.Name == "WriteToExceptionEventLog") return; // the client logs even before sign-in
            string name = c.Str(nameParam), guid = c.Str(guidParam);
            if (c.Op.Name == "ValidateTwoFactor") { name = SecurityFactory.DecryptCompanyGUID(name); guid = SecurityFactory.DecryptCompanyGUID(guid); }
            if (name != s.CompanyName || !string.Equals(guid, s.CompanyGuid, StringComparison.OrdinalIgnoreCase))
                throw new SoapFault("Client", "Invalid company credentials.");
        }

        // ---------------------------------------------------------------- helpers

        UserRec UserOrFault(string email)
        {
            UserRec u = s.User(email);
            if (u == null) throw new SoapFault("Client", "Unknown user " + email + ".");
            return u;
        }

        bool SeesRoom(UserRec u, RoomRec r)
        {
            if (u == null || r == null) return false;
            if (!u.Sites.Contains(r.Site)) return false;
            return r.Users.Contains("*") || r.Users.Any(x => string.Equals(x, u.Email, StringComparison.OrdinalIgnoreCase));
        }

        RoomRec RoomOfDoc(DocRec d)
        {
            ItemRec it = d == null ? null : s.Item(d.Item);
            return it == null ? null : s.Room(it.Room);
        }

        DocRec DocOrFault(int id)
        {
            DocRec d = s.Doc(id);
            if (d == null) throw new SoapFault("Client", "Document " + id + " not found.");
            return d;
        }

        ItemRec ItemOrFault(int id)
        {
            ItemRec i = s.Item(id);
            if (i == null) throw new SoapFault("Client", "Data room item " + id + " not found.");
            return i;
        }

        static string Encrypt(string v) { return SecurityFactory.EncryptCompanyGUID(v); }

        static void SplitTitle(string title, out string name, out string ext)
        {
            title = Path.GetFileName(title ?? "");
            ext = Path.GetExtension(title);
            name = ext == "" ? title : title.Substring(0, title.Length - ext.Length);
            if (name == "") name = "Document";
        }

        SupportingDocumentInformation DocInfo(DocRec d)
        {
            RoomRec r = RoomOfDoc(d);
            return new SupportingDocumentInformation
            {
                DocumentID = d.ID,
                SupportingDocumentID = d.ID,
                DocumentName = d.Name,
                Extension = d.Extension,
                Description = d.Description,
                FilePath = d.Name + d.Extension,
                QuestionnaireURL = d.QuestionnaireURL,
                OfficePreviewURL = webRoot + "/officePreview.aspx?EWSID=" + d.ID,
                HealthWarning = d.HealthWarning,
                LastEditDate = d.LastEditDate,
                ClaimID = d.Item,
                OfficeColour = d.Pending != null ? "#FFA500" : "#FFFFFF",
                Enabled = true,
                ShowQuestionnaireInformation = d.QuestionnaireURL != "",
                ShowPreviewButton = true,
                Label = d.Name,
                PreviewLabel = "Preview " + d.Name,
                ImageOffice = "",
                ImageGalteniaOffice = "",
            };
        }

        DataRoomInformation2 Room2(RoomRec r, bool full)
        {
            return new DataRoomInformation2
            {
                RoomName = r.Name,
                DataID = r.ID,
                ItemName = r.Name,
                PrimaryGroup = r.PrimaryGroup,
                InputXML = full ? r.InputXML : null,
                SearchXML = full ? r.SearchXML : null,
                SummaryXML = full ? r.SummaryXML : null,
                DefaultHelpTitle = r.HelpTitle,
                DefaultHelpText = r.HelpText,
                LinkedBusinessProcesses = r.BusinessProcesses.Select(b => new BusinessProcessInformation2 { DataID = b.Key, RunAutomatically = b.Value }).ToArray(),
                LinkedFolders = new FolderInformation[0],
                OfficeTitleOverride = r.TitleOverride,
                TitleRegex = r.TitleRegex,
                AddCommentOnSave = r.AddCommentOnSave,
                OfficeIntegrationXML = r.IntegrationXML,
                PendingDocuments = r.PendingDocuments,
                Versions = r.Versions,
                UserPermisions = r.Permissions.ToArray(),
            };
        }

        DataRoomInformation Room1(RoomRec r)
        {
            return new DataRoomInformation
            {
                RoomName = r.Name,
                DataID = r.ID,
                ItemName = r.Name,
                PrimaryGroup = r.PrimaryGroup,
                InputXML = r.InputXML,
                SearchXML = r.SearchXML,
                SummaryXML = r.SummaryXML,
                DefaultHelpTitle = r.HelpTitle,
                DefaultHelpText = r.HelpText,
                LinkedBusinessProcesses = new BusinessProcessInformation[0],
                LinkedFolders = new FolderInformation[0],
                OfficeTitleOverride = r.TitleOverride,
                TitleRegex = r.TitleRegex,
                AddCommentOnSave = r.AddCommentOnSave,
                OfficeIntegrationXML = r.IntegrationXML,
                PendingDocuments = r.PendingDocuments,
                Versions = r.Versions,
            };
        }

        DataRoomItemInformation ItemInfo(ItemRec it)
        {
            RoomRec r = s.Room(it.Room);
            return new DataRoomItemInformation
            {
                ItemName = it.Name,
                DataID = it.ID,
                ClauseEditDate = it.ClauseEditDate,
                Archived = it.Archived,
                DataRoomItemData = it.Fields.Select(f => new FormFieldsKeyValuePairs { DatabaseField = f.Key, value = f.Value }).ToArray(),
                History = new HistoryInformation[0],
                ParentRoomInformation = r == null ? null : Room1(r),
                SupportingDocuments = s.Docs.Where(d => d.Item == it.ID).Select(DocInfo).ToArray(),
                RunningMatters = it.Matters.Select(m => new MatterInformation { DataID = m }).ToArray(),
            };
        }

        /// <summary>Sets a field, or merges into the item's data: a key given again replaces its value.</summary>
        static void MergeFields(ItemRec it, IEnumerable<FormFieldsKeyValuePairs> kvps)
        {
            foreach (FormFieldsKeyValuePairs p in kvps ?? new FormFieldsKeyValuePairs[0])
            {
                if (p == null || string.IsNullOrEmpty(p.DatabaseField)) continue;
                int i = it.Fields.FindIndex(f => f.Key == p.DatabaseField);
                var kv = new KeyValuePair<string, string>(p.DatabaseField, p.value ?? "");
                if (i >= 0) it.Fields[i] = kv; else it.Fields.Add(kv);
            }
        }

        /// <summary>Stores new content as the document's current version.</summary>
        void NewVersion(DocRec d, byte[] data, string fileName, string by, int number = 0)
        {
            int next = d.Versions.Count == 0 ? 1 : d.Versions.Max(v => v.Number) + 1;
            d.Versions.Add(new VersionRec { Number = number > 0 ? number : next, FileName = fileName ?? (d.Name + d.Extension), By = by ?? "", Date = DateTime.Now, Data = data ?? new byte[0] });
            d.Data = data ?? new byte[0];
            d.LastEditBy = by ?? "";
            d.LastEditDate = DateTime.Now;
        }

        DocRec AddDocument(ItemRec it, string title, byte[] data, string by)
        {
            string name, ext;
            SplitTitle(title, out name, out ext);
            var d = new DocRec { ID = s.NewId(), Item = it.ID, Name = name, Extension = ext };
            NewVersion(d, data, name + ext, by);
            s.Docs.Add(d);
            return d;
        }
    }
}
