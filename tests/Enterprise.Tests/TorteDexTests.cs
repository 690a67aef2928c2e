using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using OfficeHost;
using SydeNia;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Enterprise.Tests
{
    /// <summary>
    /// The Word add-in as the host example starts it (once per run), signed in to the server stand-in by the login that
    /// an earlier sign-in left in HKCU, started with a document that came from the server (document 1000).
    /// </summary>
    public sealed class WordAddInFixture : IDisposable
    {
        public const string Email = "alice@example.test";
        public const string CompanyGuid = "3d945e23-2f45-44c9-935f-a6efdf6508fa";
        public readonly CtxServerFixture Server;
        public readonly Host Host = new Host();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "tortedex-" + Path.GetRandomFileName());
        public readonly string StartOutput;
        /// <summary>The Automate gallery once the document the add-in started with has come to the front again.</summary>
        public readonly string StartAutomate;
        readonly OfficeGlobals client = new OfficeGlobals { GalteniaCTX_DefaultCompanyID = 1 };

        public WordAddInFixture()
        {
            TestRegistry.Use();
            Server = new CtxServerFixture();
            Directory.CreateDirectory(Folder);
            // What a sign-in on this machine leaves behind: the user's site and the cached login (SydeNia, HKCU).
            string error;
            if (!client.AttemptLogin(false, Server.WebRoot, Email, "Alice-Pass-1", out error)) throw new InvalidOperationException(error);
            string agreement = StandInWordFile("agreement.docx", "This supply agreement is made between Example Legal and Acme Ltd.", 1000);
            StartOutput = Host.Start("Word", agreement, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorteDex.dll"));
            StartOutput += Host.Execute("wait mnuLists 60") + Host.Execute("wait grpLoading hidden 60");
            // Startup's ribbon load and the one the document's activation starts run one after the other under the
            // ribbon's lock: the second has finished once the lock is free.
            lock (typeof(TorteDex.wordRibbon).GetField("thisLockAll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Host.Ribbons[0])) { }
            // The document's first load once signed in fills the Automate gallery (on a thread of its own): bring it back
            // to the front after a blank one.
            Host.Execute("new");
            Host.Execute("activate agreement.docx");
            for (int i = 0; i < 100 && !(StartAutomate = Host.Execute("ribbon ddlAutomate")).Contains("items: 0="); i++) Thread.Sleep(100);
        }

        /// <summary>A Word file (the stand-in's format) with the properties the add-in gives a document of the server.</summary>
        public string StandInWordFile(string name, string text, int ewsid)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, "<StandInOfficeFile kind=\"Word\"><Text>" + text + "</Text><Properties>"
                + "<Property name=\"EWSID\" type=\"4\">" + ewsid + "</Property>"
                + "<Property name=\"AdminCoGUID\" type=\"4\">" + CompanyGuid + "</Property>"
                + "<Property name=\"CompanyID\" type=\"4\">1</Property></Properties></StandInOfficeFile>");
            return path;
        }

        /// <summary>Puts a Word document on the server as another client submitted it (SydeNia, signed in as the same user):
        /// item 100 of Contracts gets it (item 101 stays without documents, a running-matter link), or the item given; its
        /// content carries its own id.</summary>
        public int SeedWordDocument(string title, int item = 100)
        {
            string err; int id;
            Assert.True(client.UploadSupportingDocumentToListItemRetrievesDocument(true, Encoding.UTF8.GetBytes("placeholder"), title + ".docx", "", item, out err, out id), err);
            Assert.True(client.UpdateEWSItem(File.ReadAllBytes(StandInWordFile(title + ".docx", "Seeded " + title, id)), id, out err), err);
            return id;
        }

        /// <summary>A Word document in Precedents (a room that holds new content as a pending version until promoted) with a
        /// pending version sent by another client through SydeNia.</summary>
        public int SeedPendingWordDocument(string title)
        {
            int id = SeedWordDocument(title, 110);
            string err; SydeNia.GalteniaCTXDataService.DataRoomItemInformation item; SydeNia.GalteniaCTXDataService.DataRoomInformation room;
            Assert.True(client.UploadSupportingDocumentToListItemByEWSID_CommentGetsData(Encoding.UTF8.GetBytes("Pending " + title), id, "for review", out err, out item, out room), err);
            Assert.True(client.HasPendingVersion(id));
            return id;
        }

        public bool HasPendingVersion(int id) { return client.HasPendingVersion(id); }

        public void Dispose()
        {
            try { if (!Host.HasQuit) Host.Execute("quit", 20000); } catch { }
            Server.Dispose();
        }
    }

    [Collection("registry")]
    public class TorteDexTests : IClassFixture<WordAddInFixture>
    {
        readonly WordAddInFixture f;
        public TorteDexTests(WordAddInFixture fixture) { f = fixture; TestRegistry.Use(); }

        string Run(string command) { return f.Host.Execute(command); }

        [Fact]
        public void StartUpSignsInFromTheCachedLoginAndLoadsSitesRoomsListsAndPermissions()
        {
            Assert.Contains("TorteDex.ThisAddIn started", f.StartOutput);
            Assert.Contains("ready: mnuLists visible", f.StartOutput);
            string ribbon = Run("ribbon all");
            Assert.Contains("items: 0=\"Example Legal LLP\" 1=\"Example Legal Training\"", ribbon);
            Assert.Contains("items: 0=\"Contracts\" 1=\"Precedents\"", ribbon);
            Assert.Matches("group grpLogin \"\" hidden", ribbon);
            Assert.Contains("button btnHomeBrowse \"Browse\"\n", ribbon.Replace("\r", ""));
            // The lists load on a thread of their own, again after each refresh or site switch.
            string lists = "";
            for (int i = 0; i < 100 && !(lists = Run("expand mnuLists")).Contains("menu  \"Contracts\""); i++) Thread.Sleep(100);
            Assert.Contains("menu  \"Contracts\"", lists);
            Assert.Contains("menu  \"Supply agreement - Acme\"", lists);
            Assert.Equal(WordAddInFixture.Email, AppGlobalsEmail());
        }

        [Fact]
        public void TheFirstDocumentsLoadFillsTheAutomateGallery()
        {
            Assert.Contains("0=\"Create new Automation \" 1=\"Create new Automation using Review and sign\" 2=\"Contracts\"", f.StartAutomate);
        }

        [Fact]
        public void AServerDocumentOpenedGetsSaveAndItsDraftingNote()
        {
            CloseForms();
            Run("new");
            Assert.Contains("ready", Run("wait btnSave hidden 30"));
            int notes = DraftingNotePanes();
            string name = "supply-" + Path.GetRandomFileName() + ".docx";
            Run("open " + f.StandInWordFile(name, "Supply figures", 1000));
            try
            {
                Assert.Contains("ready", Run("wait btnSave visible 30"));
                for (int i = 0; i < 50 && DraftingNotePanes() == notes; i++) Run("sleep 100");
                Assert.Equal(notes + 1, DraftingNotePanes());
            }
            finally { Run("close " + name); }
        }

        [Fact]
        public void SwitchingTheSiteReloadsItsDataRoomsAndSwitchingBackRestoresThem()
        {
            Assert.Contains("selected 1 \"Example Legal Training\"", Run("select ddlCompany 1"));
            // The site's own data rooms replace the first site's (the buttons follow at the next window activation).
            Assert.Contains("ready", Run("wait ddlSearches label=Search 30"));
            for (int i = 0; i < 100 && !Run("ribbon ddlSearches").Contains("items: 0=\"Training files\"\n"); i++) Thread.Sleep(100);
            Assert.Contains("items: 0=\"Training files\"\n", Run("ribbon ddlSearches"));
            Assert.Equal(2, f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID));
            Run("select ddlCompany 0");
            for (int i = 0; i < 100 && !Run("ribbon ddlSearches").Contains("items: 0=\"Contracts\" 1=\"Precedents\""); i++) Thread.Sleep(100);
            Assert.Contains("items: 0=\"Contracts\" 1=\"Precedents\"", Run("ribbon ddlSearches"));
            Assert.Equal(1, f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID));
        }

        [Fact]
        public void RefreshReloadsTheRibbonAndItsLists()
        {
            Assert.Contains("clicked btnRefresh", Run("click btnRefresh"));
            Run("wait mnuLists 30");
            Assert.Contains("menu  \"Precedents\"", Run("expand mnuLists"));
        }

        [Fact]
        public void TheComApiOpensADocumentOfTheServerAndSaveSendsANewVersion()
        {
            int id = f.SeedWordDocument("Lease " + Path.GetRandomFileName());
            Assert.Contains("called OpenDocument", Run("com OpenDocument office-addin s3cret " + id));
            Assert.Equal(id.ToString(), ActiveProperty("EWSID"));
            Run("wait btnSave 30");
            f.Host.Invoke(() => { ActiveDocument().Content.Text = "Amended lease"; return 0; });
            string saved = Run("click btnSave");
            Assert.DoesNotContain("!", saved);
            Assert.DoesNotContain("[form]", saved + Run("sleep 500"));
            // The API refuses an app the server doesn't know.
            Assert.Contains("App not registered correctly", Run("com OpenDocument office-addin wrong " + id));
        }

        [Fact]
        public void SaveRefusesToOverwriteAServerDocumentOfAnotherFileType()
        {
            ActivateAgreement();
            string saved = Run("click btnSave");
            Assert.Contains("You cannot overwrite this document as it is of a different file type", saved);
            Assert.Contains("Online Version: .txt Local Version: .docx", saved);
            CloseForms();
        }

        [Fact]
        public void CommentsAndBrowseOpenTheirPanes()
        {
            ActivateAgreement();
            Run("click btnCommentsHome");
            Run("click btnHomeBrowse");
            string panes = Run("panes");
            Assert.Contains("pane \"Comment\" visible", panes);
            Assert.Contains("ReviewComments", panes);
            Assert.Contains("pane \"Browse\" visible", panes);
            Assert.Contains("TreeView", panes);
        }

        [Fact]
        public void SubmittingWithTextSelectedAsksWhatToSubmit()
        {
            ActivateAgreement();
            f.Host.Invoke(() => { ActiveDocument().Range(0, 20).Select(); return 0; });
            string asked = Run("click btnTabSubmit");
            Assert.Contains("(o) Submit the selected text only", asked);
            Assert.Contains("( ) Submit the whole document", asked);
            CloseForms();
            f.Host.Invoke(() => { ActiveDocument().Range(0, 0).Select(); return 0; });
        }

        [Fact]
        public void AddMySignatureInsertsTheServersSignatureImageAtTheSelection()
        {
            ActivateAgreement();
            int before = f.Host.Invoke(() => ActiveDocument().Content.InlineShapes.Count);
            // The server's display values (UseAutoSignMyself) show this button; the sample data leaves it off.
            string output = ClickShown("btnTabAddMySig");
            Assert.DoesNotContain("[form]", output);
            Assert.Equal(before + 1, f.Host.Invoke(() => ActiveDocument().Content.InlineShapes.Count));
        }

        [Fact]
        public void AddLanguageOffersTheLanguagesOfThisMachine()
        {
            ActivateAgreement();
            // The document's activation sets the buttons again on a thread of its own: show the button until the click lands.
            string form = "";
            for (int i = 0; i < 20 && !form.Contains("\"Insert language\""); i++)
            {
                Show("btnLanguage");
                form = Run("click btnLanguage") + Run("wait form Insert language 2");
            }
            Assert.Contains("\"Insert language\"", form);
            Assert.Contains("English", form);
            CloseForms();
        }

        [Fact]
        public void PromotePendingMakesTheWaitingVersionCurrent()
        {
            CloseForms();
            int id = f.SeedPendingWordDocument("Indemnity " + Path.GetRandomFileName());
            string name = "pending-" + id + ".docx";
            string opened = Run("open " + f.StandInWordFile(name, "Indemnity precedent", id)) + Run("new") + Run("activate " + name);
            // The button promotes the id the ribbon cached for the active document: the activation here leaves the first
            // document's id cached, so re-read it as the ribbon does after a submit (ForceRefresh).
            for (int i = 0; i < 20 && RibbonField("CachedEWSSetting") as string != id.ToString(); i++)
                f.Host.Invoke(() => { ((TorteDex.wordRibbon)f.Host.Ribbons[0]).ForceRefresh(); return 0; });
            Assert.True(id.ToString() == RibbonField("CachedEWSSetting") as string, opened + Run("docs"));
            // Its visibility needs a template of the room (ALLOWDOCKING) as well as the server's EnabledPromotePendingButton.
            Assert.Contains("clicked btnPromotePending", ClickShown("btnPromotePending"));
            Assert.False(f.HasPendingVersion(id));
            Assert.Contains("no forms open", Run("forms"));
            Run("close " + name);
        }

        [Fact]
        public void DraftingNoteOpensItsPaneWithTheNoteAndItsDocuments()
        {
            ActivateAgreement();
            // The button shows once a note pane has opened; the note may be open already from the document's activation.
            ClickShown("btnOpenDraftingNote");
            string panes = "";
            for (int i = 0; i < 50 && !(panes = Run("panes")).Contains("Drafting Information"); i++) Run("sleep 100");
            Assert.Contains("pane \"Drafting Information\" visible", panes);
            Assert.Contains("Check the liability cap against the precedent.", panes);
            Assert.Contains("Liability cap.txt", panes);
        }

        [Fact]
        public void LinksMenuListsTheRoomsLinksAndOpensThemOnTheDesktop()
        {
            // The sample rooms have no links (other add-ins' tests rely on that): give the first room's settings one, as
            // the server would send them, and load the menus as the ribbon's WebServiceCalls does.
            Assert.Contains("hidden", Run("ribbon mnuLinks"));
            LoadLinks("<Links><Link Text=\"Firm intranet\" URL=\"http://127.0.0.1/intranet\" /></Links>");
            try
            {
                string menu = Run("expand mnuLinks");
                Assert.Contains("button  \"Firm intranet\"", menu);
                Assert.DoesNotContain("hidden", Run("ribbon mnuLinks"));
                // Mono can't hand a URL to the desktop here; the add-in reports it.
                Assert.Contains("Error opening link : Cannot find the specified file", Run("click Firm intranet"));
            }
            finally
            {
                CloseForms();
                LoadLinks(null);
            }
            Assert.Contains("hidden", Run("ribbon mnuLinks"));
        }

        [Fact]
        public void RunningMattersLinkOfAListItemAsksTheServerThenOpensTheItemOnTheDesktop()
        {
            ActivateAgreement();
            string menu = "";
            for (int i = 0; i < 100 && !(menu = Run("expand mnuLists")).Contains("button  \"NDA - Bolt\""); i++) Run("sleep 100");
            Assert.Contains("button  \"NDA - Bolt\"", menu);
            // ListRunningMattersForDataRoomItem answers; the editclaimtabbed page then goes to the desktop, which Mono can't do.
            Assert.Contains("List Error : Cannot find the specified file", Run("click NDA - Bolt"));
            CloseForms();
        }

        [Fact]
        public void AddSignatureFieldInsertsASignatureAndItsMappedSigneeField()
        {
            CloseForms();
            Run("new");
            string asked = ClickShown("btnTabAddSignature");
            Assert.Contains("\"Add signature field\"", asked);
            Run("press OK");
            string tags = "";
            for (int i = 0; i < 50 && !(tags = Tags()).Contains("_Mapped_"); i++) Run("sleep 100");
            Assert.Matches("Galtenia_TextField1=.*Signature 1", tags);
            Assert.Contains("Galtenia_TextField2_Mapped_TextField1", tags);
            // The signee name starts a paragraph of its own, below the signature.
            Assert.Equal("[Signature 1]\r[Signee Name 1]", f.Host.Invoke(() => ActiveDocument().Content.Text));
            Assert.Equal("true", ActiveProperty("HasAutoSign"));

            // A content control without a tag is passed over when the next pair is numbered.
            f.Host.Invoke(() => { var doc = ActiveDocument(); object end = doc.Content.End; object at = doc.Range(ref end, ref end); doc.ContentControls.Add(Word.WdContentControlType.wdContentControlText, ref at); return 0; });
            ClickShown("btnTabAddSignature");
            Run("press OK");
            for (int i = 0; i < 50 && !(tags = Tags()).Contains("Signature 2"); i++) Run("sleep 100");
            Assert.Contains("Galtenia_TextField3=", tags);
            Assert.Contains("Signature 2", tags);
        }

        [Fact]
        public void DefinitionsAndSiteLogoWorkOnTheDocumentThoughNothingShowsTheirButtons()
        {
            CloseForms();
            Run("new");
            f.Host.Invoke(() => { ActiveDocument().Content.Text = "Definitions\rPrice: the amount payable\rGoods: the widgets\rThe end"; return 0; });
            string form = ClickShown("btnEditDefinitions");
            Assert.Contains("\"Definitions\"", form);
            CloseForms();
            Assert.Equal(2, f.Host.Invoke(() => ActiveDocument().Bookmarks.Cast<Word.Bookmark>().Count(b => b.Name.StartsWith("syserodef_"))));
            ClickShown("btnAddSiteLogo");
            Assert.Contains("Galtenia_Site_Logo", Tags());
        }

        [Fact]
        public void ARepeaterWithSeparatorTagsRewritesItsSettingsThroughTheNs1Prefix()
        {
            // What the fields pane (WPF) calls: the repeater's settings are written, then updated by a query on ns1.
            CloseForms();
            Run("new");
            string xml = f.Host.Invoke(() =>
            {
                var app = (Word.Application)f.Host.App.Application;
                typeof(TorteDex.TBGlobal).Assembly.GetType("TorteDex.frmAddField").GetMethod("AddRepeaterField")
                    .Invoke(null, new object[] { "Parties", app, false, "Parties", ", ", " and ", ".", false, true, "S1" });
                return TorteDex.TBGlobal.GetCustomXmlPart(app.ActiveDocument).XML;
            });
            Assert.Contains("<AddSeparatorTags>True</AddSeparatorTags>", xml);
        }

        [Fact]
        public void UpdateFieldTextTitlesFieldsWithTheirLabelsInTheRoomsForm()
        {
            // A field of the Contracts room's form and one added to it, inserted as the fields pane does; the room's form
            // loaded as the ribbon does for a document of the room.
            CloseForms();
            Run("new");
            f.Host.Invoke(() =>
            {
                var app = (Word.Application)f.Host.App.Application;
                TorteDex.TBGlobal.LoadXML(20);
                string added = TorteDex.TBGlobal.AddFieldToApplication("Governing law", "QFieldText", "Governing law", "Details", null, "", false, "");
                TorteDex.TBGlobal.LoadXML(20);
                var insert = typeof(TorteDex.TBGlobal).Assembly.GetType("TorteDex.frmAddField").GetMethod("SelectionInsertField");
                insert.Invoke(null, new object[] { "Galtenia_ClientName", "ClientName", app, true, "ClientName", true });
                insert.Invoke(null, new object[] { "Galtenia_" + added, added, app, true, added, true });
                return 0;
            });
            ClickShown("btnUpdateFieldText");
            string titles = f.Host.Invoke(() => string.Join(",", ActiveDocument().ContentControls.Cast<Word.ContentControl>().Select(c => c.Title)));
            Assert.Equal("Client name,Governing law", titles);
        }

        [Fact]
        public void AClauseInsertedFromTheClausesListCarriesTheBookmarkValidationLooksFor()
        {
            CloseForms();
            Run("new");
            // Clauses > Liability clause (document 1100, last edited 2026-01-02 09:00) inserts the clause at the selection.
            for (int i = 0; i < 100 && !Run("expand mnuLists").Contains("button  \"Liability clause\""); i++) Run("sleep 100");
            f.Host.Invoke(() =>
            {
                var lists = (Microsoft.Office.Tools.Ribbon.RibbonMenu)RibbonField("mnuLists");
                var clauses = lists.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Label == "Clauses");
                ((Microsoft.Office.Tools.Ribbon.RibbonButtonImpl)clauses.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonButton>().First(b => b.Label == "Liability clause")).PerformClick();
                return 0;
            });
            Assert.Contains("The liability of each party is capped at the fees paid.", f.Host.Invoke(() =>
                ActiveDocument().Bookmarks.Cast<Word.Bookmark>().Single(b => b.Name == "Sys_ExampleLegal_1100_20260102090000").Range.Text));
        }

        [Fact]
        public void AutomatingADocumentStoresItsDataRoomOnTheDocumentThroughASave()
        {
            CloseForms();
            int id = f.SeedWordDocument("Automated " + Path.GetRandomFileName());
            string name = "automate-" + id + ".docx", path = f.StandInWordFile(name, "Automate me", id);
            Run("open " + path);
            // What Automate (ddlAutomate) calls for the room picked, before it opens the fields pane (WPF).
            Assert.Equal(20, f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.AutomateDocument(ActiveDocument(), 20, 0)));
            Run("save");
            Run("close " + name);
            Assert.Contains(Tuple.Create(OfficeGlobals.ApplicationWordPropertyName, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, (object)"20"),
                Microsoft.Office.Core.StandInFile.Load(path, "Word").Properties);
        }

        // ---- helpers ----

        Word.Document ActiveDocument() { return ((Word.Application)f.Host.App.Application).ActiveDocument; }

        string ActiveProperty(string name) { return f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.ExtractProperties(name, ActiveDocument())); }

        /// <summary>Makes the start-up document (document 1000 of the server) the active one again, with its buttons, and
        /// refreshes the ribbon, so that no load its activation started still runs when the next step begins.</summary>
        void ActivateAgreement()
        {
            CloseForms();
            Run("activate agreement.docx");
            Run("wait grpLoading hidden 30");
            Run("click btnRefresh");
            Run("wait grpLoading hidden 30");
            Run("wait btnSave 30");
        }

        string ClickShown(string control)
        {
            string output = "";
            for (int i = 0; i < 20; i++)
            {
                Show(control);
                output = Run("click " + control);
                if (!output.Contains("is not visible")) break;
                Run("sleep 50");
            }
            return output;
        }

        object RibbonField(string name)
        {
            return f.Host.Invoke(() => f.Host.Ribbons[0].GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(f.Host.Ribbons[0]));
        }

        /// <summary>OfficeGlobals.LoadLinks onto the ribbon's link menus, with the first data room's settings plus the given XML.</summary>
        void LoadLinks(string extra)
        {
            f.Host.Invoke(() =>
            {
                var room = ((System.Collections.Generic.List<SydeNia.GalteniaCTXDataService.DataRoomInformation2>)RibbonField("DataRoomList"))[0];
                var copy = new SydeNia.GalteniaCTXDataService.DataRoomInformation2 { DataID = room.DataID, OfficeIntegrationXML = room.OfficeIntegrationXML };
                if (extra != null) copy.OfficeIntegrationXML = copy.OfficeIntegrationXML.Replace("</OfficeIntegration>", extra + "</OfficeIntegration>");
                TorteDex.AppGlobals.officeGlobals.LoadLinks(copy, f.Host.Ribbons[0].Factory, (Microsoft.Office.Tools.Ribbon.RibbonMenu)RibbonField("mnuLinks"), (Microsoft.Office.Tools.Ribbon.RibbonMenu)RibbonField("mnuLinksTab"));
                return 0;
            });
        }

        string Tags()
        {
            return f.Host.Invoke(() => string.Join(",", ActiveDocument().ContentControls.Cast<Word.ContentControl>().Select(c => c.Tag + "=" + c.Range.Text + c.PlaceholderText?.Value)));
        }

        /// <summary>Shows the control, and its group and tab (the document's activation may hide them on a thread of its own).</summary>
        void Show(string control)
        {
            f.Host.Invoke(() =>
            {
                var ribbon = f.Host.Ribbons[0];
                var c = (Microsoft.Office.Tools.Ribbon.RibbonControl)ribbon.GetType().GetField(control, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);
                ((dynamic)c).Visible = true;
                foreach (var tab in ribbon.Tabs)
                    foreach (var group in tab.Groups)
                        if (group.Items.Contains(c)) { group.Visible = true; tab.Visible = true; }
                return 0;
            });
        }

        void CloseForms()
        {
            for (int i = 0; i < 5 && !Run("forms").Contains("no forms open"); i++) Run("closeform");
        }

        int DraftingNotePanes() { return System.Text.RegularExpressions.Regex.Matches(Run("panes"), "pane \"Drafting Information\" visible").Count; }

        string AppGlobalsEmail() { return f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.GalteniaBPM_Email); }
    }
}
