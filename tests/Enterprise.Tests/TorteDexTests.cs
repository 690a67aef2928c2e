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
            StartOutput += Host.Execute("wait mnuLists 60");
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
        /// item 101 gets it; its content carries its own id.</summary>
        public int SeedWordDocument(string title)
        {
            string err; int id;
            Assert.True(client.UploadSupportingDocumentToListItemRetrievesDocument(true, Encoding.UTF8.GetBytes("placeholder"), title + ".docx", "", 101, out err, out id), err);
            Assert.True(client.UpdateEWSItem(File.ReadAllBytes(StandInWordFile(title + ".docx", "Seeded " + title, id)), id, out err), err);
            return id;
        }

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
            Assert.Equal("", Api(a => a.OpenDocument("office-addin", "s3cret", id)));
            Assert.Equal(id.ToString(), ActiveProperty("EWSID"));
            Run("wait btnSave 30");
            f.Host.Invoke(() => { ActiveDocument().Content.Text = "Amended lease"; return 0; });
            string saved = Run("click btnSave");
            Assert.DoesNotContain("!", saved);
            Assert.DoesNotContain("[form]", saved + Run("sleep 500"));
            // The API refuses an app the server doesn't know.
            Assert.Contains("App not registered correctly", Api(a => a.OpenDocument("office-addin", "wrong", id)));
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
            Show("btnTabAddMySig");
            string output = Run("click btnTabAddMySig");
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

        // ---- helpers ----

        string Api(Action<TorteDex.AddinUtilities> call)
        {
            var api = f.Host.Invoke(() => (TorteDex.AddinUtilities)typeof(TorteDex.ThisAddIn).GetMethod("RequestComAddInAutomationService",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.Host.AddIn, null));
            return f.Host.Invoke(() => { try { call(api); return ""; } catch (Exception e) { return e.Message; } });
        }

        Word.Document ActiveDocument() { return ((Word.Application)f.Host.App.Application).ActiveDocument; }

        string ActiveProperty(string name) { return f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.ExtractProperties(name, ActiveDocument())); }

        /// <summary>Makes the start-up document (document 1000 of the server) the active one again; its activation refreshes
        /// the buttons from its properties.</summary>
        void ActivateAgreement()
        {
            CloseForms();
            if (f.Host.Invoke(() => ActiveDocument().Name) == "agreement.docx") Run("new");
            Run("activate agreement.docx");
            Run("wait btnSave 30");
        }

        void Show(string control)
        {
            f.Host.Invoke(() =>
            {
                var ribbon = f.Host.Ribbons[0];
                ((dynamic)ribbon.GetType().GetField(control, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon)).Visible = true;
                return 0;
            });
        }

        void CloseForms()
        {
            for (int i = 0; i < 5 && !Run("forms").Contains("no forms open"); i++) Run("closeform");
        }

        string AppGlobalsEmail() { return f.Host.Invoke(() => TorteDex.AppGlobals.officeGlobals.GalteniaBPM_Email); }
    }
}
