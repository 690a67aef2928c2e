/*
 * Drives the Excel add-in end to end through a host that takes text commands (open, click, wait,
 * ribbon, panes) and returns text the tests assert on. One fixture per class signs in, writes the
 * workbook files, starts the add-in and waits for the ribbon; every test then shares that host,
 * the server fixture and the add-in's global state. Any test that switches site, replaces the
 * login or opens a workbook puts things back in a finally block so that later tests start from
 * site 1 with no workbook open. Calls that read or change add-in objects go through On, which
 * hands the function to Host.Invoke.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AlteRel;
using OfficeHost;
using SydeNia;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The Excel add-in, started once in the host example as Excel starts it, against the server stand-in. The user signed
    /// in before (the login cached per web root in HKCU), so start-up signs in without the login form, which needs WPF.
    /// </summary>
    public sealed class AlteRelFixture : IDisposable
    {
        /// <summary>
        /// Created as a field initializer, so the server is up before the constructor signs in
        /// against its web root.
        /// </summary>
        public readonly CtxServerFixture Server = new CtxServerFixture();
        public readonly Host Host = new Host();
        /// <summary>A stand-in workbook saved to the server as document 1000 (a .txt, "Supply agreement").</summary>
        public readonly string Supply;
        /// <summary>The same document kept locally as .xlsx.</summary>
        public readonly string SupplyXlsx;
        /// <summary>
        /// Whatever Host.Start printed while loading the add-in, kept for tests that want to
        /// inspect it.
        /// </summary>
        public readonly string StartOutput;

        /// <summary>
        /// The sign-in runs before Host.Start so that start-up finds the login already cached; a
        /// failed sign-in throws here and fails every test in the class.
        /// </summary>
        public AlteRelFixture()
        {
            TestRegistry.Use();
            string error;
            if (!new OfficeGlobals().AttemptLogin(false, Server.WebRoot, "alice@example.test", "Alice-Pass-1", out error))
                throw new InvalidOperationException("sign-in failed: " + error);

            // A random folder name keeps the files of separate runs apart.
            string work = Path.Combine(Path.GetTempPath(), "alterel-" + Path.GetRandomFileName());
            Directory.CreateDirectory(work);
            // EWSID 1000 and CompanyID 1 tie the workbook to document 1000 on site 1; the
            // other-site test rewrites exactly these two values.
            const string workbook = @"<StandInOfficeFile kind=""Excel""><Text>Supply figures</Text><Properties>
  <Property name=""EWSID"" type=""4"">1000</Property><Property name=""CompanyID"" type=""4"">1</Property>
  <Property name=""AdminCoGUID"" type=""4"">3d945e23-2f45-44c9-935f-a6efdf6508fa</Property></Properties></StandInOfficeFile>";
            Supply = Path.Combine(work, "supply.txt");
            SupplyXlsx = Path.Combine(work, "supply.xlsx");
            // Both files get identical content, so the .xlsx copy differs from the server's .txt
            // document only in its extension, which is what the save type check compares.
            File.WriteAllText(Supply, workbook);
            File.WriteAllText(SupplyXlsx, workbook);

            StartOutput = Host.Start("Excel", null, typeof(ThisAddIn).Assembly.Location);
            Ready();
        }

        /// <summary>Waits for the ribbon's load (a thread) and the lists (another) to finish.</summary>
        public void Ready()
        {
            // Each wait names a control, the state to reach and a limit; its output contains
            // "ready" once the state is reached, and both must pass before any test runs.
            Assert.Contains("ready", Host.Execute("wait grpLoading hidden 60"));
            Assert.Contains("ready", Host.Execute("wait mnuLists visible 30"));
        }

        /// <summary>
        /// Read through AppGlobals on each access, so it always reflects the add-in's current
        /// globals object.
        /// </summary>
        public OfficeGlobals Globals { get { return AppGlobals.officeGlobals; } }

        /// <summary>
        /// Single throws if the host holds no AlteRelRibbon or more than one.
        /// </summary>
        public AlteRelRibbon Ribbon { get { return Host.Ribbons.OfType<AlteRelRibbon>().Single(); } }

        public T On<T>(Func<T> f) { return Host.Invoke(f); }

        /// <summary>Opens a workbook and waits until its buttons are loaded (a company document shows Profile).</summary>
        public string Open(string path)
        {
            // The three outputs are concatenated so a caller can assert on anything the open
            // printed; Profile showing means the company document's buttons have loaded, and the
            // sleep lets the remaining loading settle.
            string output = Host.Execute("open " + path);
            output += Host.Execute("wait btnProfile visible 20");
            return output + Host.Execute("sleep 300");
        }

        public void Close(string path)
        {
            // A form left open by a test is closed first, then the workbook, which the host names
            // by file name only.
            Host.Execute("closeform");
            Host.Execute("close " + Path.GetFileName(path));
        }

        public void Dispose()
        {
            // The host quits before the server fixture is disposed.
            Host.Execute("quit");
            Server.Dispose();
        }
    }

    /// <summary>
    /// Tests in the "registry" collection never run in parallel with each other, which matters
    /// because the cached login lives in the registry.
    /// </summary>
    [Collection("registry")]
    public class AlteRelTests : IClassFixture<AlteRelFixture>
    {
        readonly AlteRelFixture x;

        public AlteRelTests(AlteRelFixture fixture) { x = fixture; }

        /// <summary>
        /// Counts gallery entries by the " n=\"" pattern: for `items: 0="Contracts" 1="Precedents"`
        /// it finds " 0=\"" and " 1=\"", giving 2.
        /// </summary>
        static int Items(string described) { return Regex.Matches(described, @" \d+=""").Count; }

        /// <summary>The rooms the ribbon loaded for the site.</summary>
        IList Rooms() { return x.On(() => { object rooms = x.Ribbon.DataRoomList; return (IList)rooms; }); }

        [Fact]
        public void StartUpSignsInFromTheCachedLoginAndLoadsTheRibbonForTheUsersRooms()
        {
            string ribbon = x.Host.Execute("ribbon");
            Assert.Contains("button btnTabSubmit \"Submit\"", ribbon);
            Assert.Contains("gallery ddlSearches \"Search\" selected=-1 items: 0=\"Contracts\" 1=\"Precedents\"", ribbon);
            Assert.Contains("items: 0=\"Example Legal LLP\" 1=\"Example Legal Training\"", ribbon);
            Assert.DoesNotContain("grpLogin", ribbon);
            Assert.Equal("alice@example.test", x.On(() => x.Globals.GalteniaBPM_Email));
            // One room takes uploads: the submit button carries it.
            Assert.Equal("Contracts", ((SydeNia.GalteniaCTXDataService.DataRoomInformation2)Rooms()[0]).RoomName);
        }

        [Fact]
        public void ALoginTheServerRejectsShowsOnlyTheLoginGroupAndTheCachedLoginSignsInAgain()
        {
            try
            {
                // FullRibbonLoad runs with an address the server does not know and
                // AuthenticationTried cleared so the load tries again; the lambda returns 0 only
                // because On needs a result.
                x.On(() => { x.Globals.GalteniaBPM_Email = "nobody@example.test"; x.Globals.AuthenticationTried = false; x.Ribbon.FullRibbonLoad("", true, "", "", false); return 0; });
                Assert.Contains("ready", x.Host.Execute("wait grpLogin visible 30"));
                Assert.Contains("ready", x.Host.Execute("wait tabOptions hidden 5"));
                Assert.Contains("button btnLogin", x.Host.Execute("ribbon"));
                Assert.Equal("", x.On(() => x.Globals.GalteniaCTX_CompanyGUID));
            }
            finally
            {
                // What the login form does after a sign-in: load the cached login and load the ribbon again.
                x.On(() => { x.Globals.LoadUser(); x.Globals.AuthenticationTried = false; x.Ribbon.FullRibbonLoad("", true, "", "", false); return 0; });
                // The reload in the finally block starts the same background loads as start-up, so
                // the test waits for both before its last checks.
                x.Ready();
            }
            // Checked after the finally block, so this proves the restored login brings back the
            // full ribbon.
            Assert.Contains("ready", x.Host.Execute("wait grpLogin hidden 5"));
            Assert.Contains("button btnRefresh", x.Host.Execute("ribbon"));
        }

        [Fact]
        public void SwitchingSiteLoadsThatSitesRoomsAndKeepsTheChoiceInTheLoginCache()
        {
            try
            {
                // Index 1 is the second site in the company gallery; choosing it must make the
                // default company 2.
                Assert.Contains("selected 1", x.Host.Execute("select ddlCompany 1"));
                Assert.Equal(2, x.On(() => x.Globals.GalteniaCTX_DefaultCompanyID));
                // Site 2 has no room shown in Excel.
                Assert.Empty(Rooms());
                // A fresh OfficeGlobals with the same web root reads only the cache, so finding 2
                // there shows the choice was stored, not just held in memory.
                var cached = new OfficeGlobals { GalteniaCTX_WebRoot = x.Server.WebRoot };
                cached.LoadUser();
                Assert.Equal(2, cached.GalteniaCTX_DefaultCompanyID);
            }
            finally
            {
                // Back to index 0 so later tests see site 1 and its two rooms, which the lines
                // after the finally block check.
                x.Host.Execute("select ddlCompany 0");
            }
            Assert.Equal(1, x.On(() => x.Globals.GalteniaCTX_DefaultCompanyID));
            Assert.Equal(2, Rooms().Count);
        }

        [Fact]
        public void AWorkbookOfTheUsersOtherSiteSwitchesTheRibbonToThatSite()
        {
            string training = Path.Combine(Path.GetDirectoryName(x.Supply), "training.txt");
            // The copy becomes document 1200 on site 2: ">1000<" turns into ">1200<" and
            // ">1</Property>", which after the first replace matches only the CompanyID value,
            // turns into ">2</Property>".
            File.WriteAllText(training, File.ReadAllText(x.Supply).Replace(">1000<", ">1200<").Replace(">1</Property>", ">2</Property>"));
            try
            {
                x.Host.Execute("open " + training);
                // The switch happens after the open returns, so this polls up to 100 times with
                // 100 ms sleeps, about ten seconds.
                for (int i = 0; i < 100 && x.On(() => x.Globals.GalteniaCTX_DefaultCompanyID) != 2; i++) x.Host.Execute("sleep 100");
                Assert.Equal(2, x.On(() => x.Globals.GalteniaCTX_DefaultCompanyID));
                Assert.Contains("selected=1", x.Host.Execute("ribbon ddlCompany"));
            }
            finally
            {
                x.Close(training);
                // Closing the workbook does not switch back, so the site is reset here.
                x.Host.Execute("select ddlCompany 0");
            }
        }

        [Fact]
        public void RefreshLoadsTheRoomsAgainWithoutRepeatingThemInTheGalleries()
        {
            // Two refreshes in a row: if a reload appended to the galleries instead of replacing
            // them, the counts below would be 2, 2 and 4 rather than 1, 1 and 2.
            for (int i = 0; i < 2; i++)
            {
                x.Host.Execute("click btnRefresh");
                x.Ready();
            }
            // Contracts is the one room with the tree view and adding to existing items.
            Assert.Equal(1, Items(x.Host.Execute("ribbon ddlHomeBrowse")));
            Assert.Equal(1, Items(x.Host.Execute("ribbon ddlSaveExisting")));
            Assert.Equal(2, Items(x.Host.Execute("ribbon ddlTabSearch")));
            Assert.Contains("button btnTabBrowse", x.Host.Execute("ribbon"));
        }

        [Fact]
        public void SaveUploadsTheWorkbookAsANewVersionOfItsDocument()
        {
            try
            {
                // The open output and the ribbon dump are searched together for the Save button.
                Assert.Contains("button btnSave \"Save\"", x.Open(x.Supply) + x.Host.Execute("ribbon"));
                string output = x.Host.Execute("click btnSave") + x.Host.Execute("sleep 500");
                // "(modal)" in host output marks a modal form, so its absence means the save went
                // through without a prompt or error dialog.
                Assert.DoesNotContain("(modal)", output);
                byte[] data = null;
                string link, error;
                // Downloading document 1000 back from the server shows that the uploaded version
                // carries the workbook's text.
                Assert.True(x.On(() => x.Globals.DownloadEWSItem(1000, out data, out link, out error)));
                Assert.Contains("Supply figures", Encoding.UTF8.GetString(data));
            }
            finally { x.Close(x.Supply); }
        }

        [Fact]
        public void SaveRefusesAWorkbookOfAnotherTypeThanTheDocumentOnTheServer()
        {
            try
            {
                x.Open(x.SupplyXlsx);
                // The larger number gives the click more time, since the refusal comes back as a
                // message showing both extensions.
                string output = x.Host.Execute("click btnSave", 10000);
                Assert.Contains("different file type", output);
                Assert.Contains("Online Version: .txt Local Version: .xlsx", output);
            }
            finally { x.Close(x.SupplyXlsx); }
        }

        [Fact]
        public void ACommentIsAddedToTheWorkbooksDocument()
        {
            try
            {
                x.Open(x.Supply);
                string dialog = x.Host.Execute("click btnCommentsHome");
                Assert.Contains("[form] \"Comment\" (modal)", dialog);
                // The dialog lists the comment already on the server for document 1000.
                Assert.Contains("First draft uploaded.", dialog);
                x.Host.Execute("set txtComment Checked the totals.");
                x.Host.Execute("press btnOK");
                // The handler saves the comment once the dialog has closed.
                string comments = "";
                // Polls the server up to 100 times, 100 ms apart, because the comment is saved
                // after the dialog closes.
                for (int i = 0; i < 100 && !(comments = x.On(() => x.Globals.GetComments(1000))).Contains("Checked the totals."); i++) System.Threading.Thread.Sleep(100);
                Assert.Contains("Checked the totals.", comments);
            }
            finally { x.Close(x.Supply); }
        }

        [Fact]
        public void SearchWithoutTheExplorerGoesToTheBrowserNotToAConnectionWindow()
        {
            // The search is chosen by its label; the sleep gives the hand-off time to print any
            // error.
            string output = x.Host.Execute("select ddlSearches Contracts", 10000) + x.Host.Execute("sleep 300");
            // A connection window would need WPF and fail here; the browser hand-off fails only where no URL handler exists.
            Assert.DoesNotContain("! ", output);
            Assert.DoesNotContain("PresentationFramework", output);
            x.Host.Execute("closeform");
        }

        [Fact]
        public void BrowseOpensTheRoomsTreeInAPaneAndASecondClickHidesIt()
        {
            // The same button toggles the pane: the first click shows it, the second hides it.
            x.Host.Execute("click btnHomeBrowse");
            Assert.Contains("pane \"Browse\" visible", x.Host.Execute("panes"));
            x.Host.Execute("click btnHomeBrowse");
            Assert.DoesNotContain("pane \"Browse\" visible", x.Host.Execute("panes"));
        }

        [Fact]
        public void OpeningAWorkbookWithADraftingNoteShowsTheNoteOnceInAPane()
        {
            try
            {
                x.Open(x.Supply);
                string panes = x.Host.Execute("panes");
                Assert.Contains("pane \"Drafting Information\" visible", panes);
                Assert.Contains("Check the liability cap against the precedent.", panes);
                Assert.Contains("Liability cap.txt", panes);
                x.Host.Execute("click btnOpenDraftingNote");
                // A second click on the note button must reuse the visible pane, so exactly one
                // match remains.
                Assert.Single(Regex.Matches(x.Host.Execute("panes"), "pane \"Drafting Information\" visible").Cast<Match>());
                // Another workbook with a note shows it in its own window, beside the first one's pane.
                x.Open(x.SupplyXlsx);
                // The second workbook's note adds its own visible pane, giving two; the finally
                // block closes the workbooks in reverse order.
                Assert.Equal(2, Regex.Matches(x.Host.Execute("panes"), "pane \"Drafting Information\" visible").Count);
            }
            finally { x.Close(x.SupplyXlsx); x.Close(x.Supply); }
        }

        [Fact]
        public void TheListsMenuShowsTheQuestionnairesFirstThenEachListsItemsAndRunningMatterLinks()
        {
            string menu = x.Host.Execute("expand mnuLists");
            string[] order = { "menu  \"EasyComplete\"", "button  \"New matter questionnaire\"", "menu  \"Precedents\"", "menu  \"Contracts\"", "menu  \"Supply agreement - Acme\"" };
            // Each entry must be found after the previous one: IndexOf starts at at + 1, and a
            // missing entry returns -1, which fails next > at; with at = -1 the first search
            // starts at 0.
            int at = -1;
            foreach (string entry in order)
            {
                int next = menu.IndexOf(entry, at + 1, StringComparison.Ordinal);
                Assert.True(next > at, entry + " in " + menu);
                at = next;
            }
            // A list item without documents links to its running matter; the click asks the server and never throws.
            Assert.Contains("button  \"NDA - Bolt\"", menu);
            // Clicking the linked item only needs to finish without "! " in the output; the form
            // it leaves is closed after.
            Assert.DoesNotContain("! ", x.Host.Execute("click NDA - Bolt", 10000));
            x.Host.Execute("closeform");
        }

        [Fact]
        public void OpeningAListPresentationFromExcelDownloadsItLikeAnyOtherFile()
        {
            // A presentation on the server (Precedents, Letter templates), as the PowerPoint add-in submits one.
            x.On(() => { string error; int id; return x.Globals.UploadSupportingDocumentToListItemRetrievesDocument(false, Encoding.UTF8.GetBytes("board deck"), "Board deck.pptx", "", 111, out error, out id); });
            // The lists are refreshed so the new upload appears, then the menu is polled until the
            // "Board deck" entry shows up.
            x.On(() => { x.Ribbon.RefreshLists(true); return 0; });
            for (int i = 0; i < 100 && !x.Host.Execute("expand mnuLists").Contains("menu  \"Board deck\""); i++) x.Host.Execute("sleep 100");
            // Precedents > Letter templates > Board deck > Open (named here, as the host clicks a control by its name).
            x.On(() =>
            {
                // The path through the nested menus is walked by label, and the Open button is
                // given a name because the host's click command finds controls by name.
                var lists = x.Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Name == "mnuLists");
                var deck = lists.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Label == "Precedents").Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>()
                    .First(m => m.Label == "Letter templates").Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Label == "Board deck");
                deck.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonButton>().First(b => b.Label == "Open").Name = "openBoardDeck";
                return 0;
            });
            string path = Path.Combine(Path.GetTempPath(), "Board deck.pptx");
            // The old file is removed first, so the read below proves this click wrote it.
            File.Delete(path);
            // Not PowerPoint's own path: the generic one writes the file to a temp file and hands it to the shell, which
            // has nothing to open it with here.
            string output = x.Host.Execute("click openBoardDeck") + x.Host.Execute("sleep 300");
            Assert.Equal("board deck", File.ReadAllText(path));
            // The file was written, but opening it fails because the shell has nothing to open it
            // with, and the add-in reports that as a message.
            Assert.Contains("message: Unable to open document", output);
            x.Host.Execute("closeform");
        }

        [Fact]
        public void TheLinksMenuStaysHiddenWhenTheFirstRoomHasNoLinks()
        {
            // Both Links menus, on the home group and on the tab, must stay hidden.
            Assert.Contains("menu mnuLinks \"Links\" hidden", x.Host.Execute("ribbon mnuLinks"));
            Assert.Contains("menu mnuLinksTab \"Links\" hidden", x.Host.Execute("ribbon mnuLinksTab"));
        }
    }
}
