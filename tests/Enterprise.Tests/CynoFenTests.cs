using System;
using System.IO;
using System.Linq;
using System.Text;
using CynoFen;
using OfficeHost;
using SydeNia;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Enterprise.Tests
{
    /// <summary>
    /// The PowerPoint add-in, started once in the host example against the server stand-in. A forms sign-in made
    /// beforehand leaves the user's web root and cached login in HKCU, as a sign-in on frmLogin would; the add-in
    /// signs in with it at start-up. Two presentations belong to the server: one of document 1000 (a comment and a
    /// drafting note) and one of a PowerPoint document uploaded to item 101 (the one the lists and a new version use).
    /// </summary>
    public sealed class CynoFenFixture : IDisposable
    {
        public const string Email = "alice@example.test";
        public readonly CtxServerFixture Server;
        public readonly Host Host;
        public readonly string Folder;
        /// <summary>Signed in beside the add-in, to look at the server.</summary>
        public readonly OfficeGlobals Viewer = new OfficeGlobals();
        public readonly string CompanyGuid;
        public readonly int DeckID;

        public CynoFenFixture()
        {
            TestRegistry.Use();
            Server = new CtxServerFixture();
            Folder = Path.Combine(Path.GetTempPath(), "cynofen-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);

            string error;
            if (!Viewer.AttemptLogin(false, Server.WebRoot, Email, "Alice-Pass-1", out error)) throw new InvalidOperationException(error);
            CompanyGuid = Viewer.GalteniaCTX_CompanyGUID;
            Viewer.GalteniaCTX_DefaultCompanyID = 1;

            // What a submission of a new presentation leaves on the server (the submission itself needs WPF).
            int id;
            if (!Viewer.UploadSupportingDocumentToListItemRetrievesDocument(false, Encoding.UTF8.GetBytes("board deck"), "Board deck.pptx", "", 101, out error, out id))
                throw new InvalidOperationException(error);
            DeckID = id;
            Deck("agreement.pptx", 1000, CompanyGuid);
            Deck("board.pptx", DeckID, CompanyGuid);

            Host = new Host();
            string started = Host.Start("PowerPoint", Path.Combine(Folder, "agreement.pptx"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CynoFen.dll"));
            if (!started.Contains("Startup ran")) throw new InvalidOperationException(started);
            // The ribbon loads on a thread of its own; the loading group goes when it is done.
            Host.Execute("wait btnRefresh visible 60");
            Host.Execute("wait grpLoading hidden 60");
        }

        /// <summary>A stand-in presentation file carrying the properties a submission stamps.</summary>
        public string Deck(string name, int ewsid, string adminGuid)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, "<StandInOfficeFile kind=\"PowerPoint\"><Text>Slides</Text><Properties>" +
                "<Property name=\"EWSID\" type=\"4\">" + ewsid + "</Property><Property name=\"AdminCoGUID\" type=\"4\">" + adminGuid + "</Property>" +
                "<Property name=\"CompanyID\" type=\"4\">1</Property></Properties></StandInOfficeFile>");
            return path;
        }

        public void Dispose()
        {
            try { Host.Execute("quit", 20000); } catch { }
            Server.Dispose();
        }
    }

    [Collection("registry")]
    public class CynoFenTests : IClassFixture<CynoFenFixture>
    {
        readonly CynoFenFixture f;
        readonly Host host;

        public CynoFenTests(CynoFenFixture fixture)
        {
            f = fixture;
            host = fixture.Host;
        }

        OfficeGlobals Globals { get { return AppGlobals.officeGlobals; } }
        CynoFenRibbon Ribbon { get { return host.Invoke(() => host.Ribbons.OfType<CynoFenRibbon>().Single()); } }

        /// <summary>Whether the control itself is visible (the first line "ribbon" prints for it).</summary>
        bool Shown(string control) { return !host.Execute("ribbon " + control).Split('\n')[0].Contains(" hidden"); }

        void WaitFor(Func<bool> done, string what, int seconds = 30)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException(what);
                host.Execute("sleep 100");
            }
        }

        /// <summary>Brings a presentation to the front (opening it if needed) and waits until the ribbon buttons follow it.</summary>
        void Front(string name, int ewsid)
        {
            if (host.Invoke(() => host.App.Find(name)) == null) host.Execute("open " + Path.Combine(f.Folder, name));
            else if (host.Invoke(() => host.App.NameOf(host.App.Active)) != name)
            {
                host.Execute("activate " + name);
            }
            var cached = typeof(CynoFenRibbon).GetField("CachedEWSSetting", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            WaitFor(() => (string)cached.GetValue(Ribbon) == ewsid.ToString(), "ribbon buttons for " + name);
        }

        string Panes() { return host.Execute("panes"); }

        static object Prop(object o, string name) { return o.GetType().GetProperty(name).GetValue(o, null); }

        /// <summary>Closes the drafting note pane with its Close button (ticking "Do not show again" first if asked).</summary>
        void CloseNote(bool stopOpening = false)
        {
            host.Invoke(() =>
            {
                foreach (object pane in host.Factory.PaneCollections.SelectMany(c => c.Cast<object>()).ToList())
                {
                    object note = Prop(pane, "Control");
                    if (!(note is DraftingNote)) continue;
                    Func<string, object> find = name => ((Array)Prop(note, "Controls").GetType().GetMethod("Find").Invoke(Prop(note, "Controls"), new object[] { name, true })).GetValue(0);
                    if (stopOpening) find("chkStopOpening").GetType().GetProperty("Checked").SetValue(find("chkStopOpening"), true, null);
                    object close = find("btnClose");
                    close.GetType().GetMethod("PerformClick").Invoke(close, null);
                }
                return 0;
            });
        }

        [Fact]
        public void StartUpSignsInWithTheCachedLoginAndLoadsTheRibbonForThePresentation()
        {
            Front("agreement.pptx", 1000);
            Assert.True(Globals.AuthenticationPassed);
            Assert.Equal(Globals.GalteniaCTX_CompanyGUID, f.CompanyGuid);
            Assert.False(Shown("grpLogin"));
            Assert.False(Shown("grpLoading"));
            string sites = host.Execute("ribbon ddlCompany");
            Assert.Contains("0=\"Example Legal LLP\" 1=\"Example Legal Training\"", sites);
            // Two rooms take PowerPoint: the searches show as a gallery; only Contracts takes submissions, a button.
            Assert.Contains("0=\"Contracts\" 1=\"Precedents\"", host.Execute("ribbon ddlSearches"));
            Assert.False(Shown("btnSearch"));
            // A presentation of the signed-in company: save a version, comment and profile instead of submit.
            // The ribbon notes the document before it sets the buttons, on its own thread.
            WaitFor(() => Shown("btnSave") && Shown("btnCommentsHome") && Shown("btnProfile"), "the company document's buttons");
            Assert.False(Shown("btnSubmit"));
            // The room configures no links: the links menus stay hidden.
            Assert.False(Shown("mnuLinks") || Shown("mnuLinksTab"));
        }

        [Fact]
        public void APresentationOfAnotherCompanyIsSubmittedNotSaved()
        {
            f.Deck("foreign.pptx", 1000, "11111111-2222-3333-4444-555555555555");
            Front("foreign.pptx", 1000);
            WaitFor(() => !(Shown("btnSave") || Shown("btnCommentsHome") || Shown("btnProfile")), "the foreign document's buttons");
            Assert.True(Shown("btnTabSubmit"));
            host.Execute("close foreign.pptx");
        }

        [Fact]
        public void RefreshSignsInAgainAndReloadsTheRibbon()
        {
            host.Invoke(() => { Ribbon.DataRoomList = null; return 0; });
            Assert.Contains("clicked btnRefresh", host.Execute("click btnRefresh"));
            WaitFor(() => Ribbon.DataRoomList != null && !Shown("grpLoading"), "the reload");
            Assert.Equal(new[] { "Contracts", "Precedents" }, ((System.Collections.Generic.List<SydeNia.GalteniaCTXDataService.DataRoomInformation2>)Ribbon.DataRoomList).Select(r => r.RoomName));
            Assert.True(Globals.AuthenticationPassed);
            Assert.True(Shown("tabOptions"));
        }

        [Fact]
        public void ASignInTheServerRefusesLeavesOnlyTheLoginButton()
        {
            // The login button itself opens frmLogin, a WPF control (not under Mono); what it leads to when the
            // server refuses the user is the logged-out ribbon.
            host.Invoke(() => { Globals.GalteniaBPM_Email = "nobody@example.test"; return 0; });
            try
            {
                host.Execute("click btnRefresh");
                WaitFor(() => Shown("grpLogin"), "the login group");
                Assert.False(Shown("tabOptions"));
                Assert.False(Shown("GalteniaCTX"));
                Assert.True(Shown("btnLogin"));
            }
            finally
            {
                // What btnLogin does once frmLogin has signed the user in again: the login is read back and the ribbon reloads.
                host.Invoke(() =>
                {
                    Globals.LoadUser();
                    Globals.AuthenticationTried = false;
                    Ribbon.FullRibbonLoad("", true, "", "", false);
                    return 0;
                });
                WaitFor(() => Shown("tabOptions") && !Shown("grpLoading"), "the ribbon after signing in again");
            }
        }

        [Fact]
        public void SwitchingSiteMakesItTheUsersDefaultAndLoadsItsRooms()
        {
            try
            {
                Assert.Contains("selected 1", host.Execute("select ddlCompany 1"));
                Assert.Equal(2, Globals.GalteniaCTX_DefaultCompanyID);
                // The training site has no room for PowerPoint.
                Assert.Empty((System.Collections.Generic.List<SydeNia.GalteniaCTXDataService.DataRoomInformation2>)Ribbon.DataRoomList);
                // The cached login of this web root now names the new site.
                var next = new OfficeGlobals { GalteniaCTX_WebRoot = f.Server.WebRoot };
                next.LoadUser();
                Assert.Equal(2, next.GalteniaCTX_DefaultCompanyID);
            }
            finally
            {
                host.Execute("select ddlCompany 0");
            }
            Assert.Equal(1, Globals.GalteniaCTX_DefaultCompanyID);
            Assert.Equal(2, ((System.Collections.Generic.List<SydeNia.GalteniaCTXDataService.DataRoomInformation2>)Ribbon.DataRoomList).Count);
        }

        [Fact]
        public void APresentationOfTheUsersOtherSiteSwitchesTheRibbonToThatSite()
        {
            string training = f.Deck("training.pptx", 1200, f.CompanyGuid);
            File.WriteAllText(training, File.ReadAllText(training).Replace(">1</Property>", ">2</Property>"));
            try
            {
                host.Execute("open " + training);
                WaitFor(() => Globals.GalteniaCTX_DefaultCompanyID == 2, "the switch to the presentation's site");
                Assert.Contains("selected=1", host.Execute("ribbon ddlCompany"));
            }
            finally
            {
                host.Execute("close training.pptx");
                host.Execute("select ddlCompany 0");
            }
        }

        [Fact]
        public void SaveUploadsThePresentationAsANewVersionOfItsDocument()
        {
            Front("board.pptx", f.DeckID);
            Assert.Contains("clicked btnSave", host.Execute("click btnSave"));
            byte[] data;
            string link, error;
            Assert.True(f.Viewer.DownloadEWSItem(f.DeckID, out data, out link, out error), error);
            // The stand-in saves a presentation as its own small XML file; the upload was "board deck".
            Assert.Contains("StandInOfficeFile", Encoding.UTF8.GetString(data));
            var board = (PowerPoint.Presentation)host.Invoke(() => host.App.Find("board.pptx"));
            Assert.Equal(f.DeckID.ToString(), host.Invoke(() => Globals.ExtractProperties("GalteniaID", board)));
        }

        [Fact]
        public void ACommentIsShownWithTheEarlierOnesAndSavedOnTheServer()
        {
            Front("agreement.pptx", 1000);
            string dialog = host.Execute("click btnCommentsHome");
            Assert.Contains("First draft uploaded.", dialog);
            host.Execute("set txtComment Checked the slides");
            host.Execute("press OK");
            // The handler saves the comment once the dialog has closed.
            WaitFor(() => f.Viewer.GetComments(1000).Contains("Alice Archer: Checked the slides"), "the comment on the server");

            // Cancel keeps the server's comments as they were.
            host.Execute("click btnCommentsTab");
            host.Execute("set txtComment Not this one");
            host.Execute("press Cancel");
            WaitFor(() => !host.Execute("forms").Contains("Comment"), "the comment dialog to close");
            Assert.DoesNotContain("Not this one", f.Viewer.GetComments(1000));
        }

        [Fact]
        public void SearchOffersEachRoomAndGoesToTheQuickSearchPage()
        {
            string output = host.Execute("select ddlSearches Precedents");
            // The rooms don't enable the explorer: the quick search page opens in the default browser. This machine
            // has none, and the add-in says so.
            for (int i = 0; i < 100 && !output.Contains("selected 1 \"Precedents\""); i++)
            {
                string forms = host.Execute("forms");
                output += forms;
                if (forms.Contains("form \"Galtenia for Office\"")) output += host.Execute("closeform");
                output += host.Execute("sleep 100");
            }
            Assert.Contains("selected 1 \"Precedents\"", output);
            if (output.Contains("[form]")) Assert.Contains("Error OpenSearchExplorer", output);
        }

        [Fact]
        public void BrowseOpensTheRoomsTreeInAPaneOfThePresentation()
        {
            Front("agreement.pptx", 1000);
            host.Execute("click btnHomeBrowse");
            WaitFor(() => Panes().Contains("pane \"Browse\" visible"), "the browse pane");
            Assert.Contains("TreeView", Panes());
            string key = host.Invoke(() => ((PowerPoint.Presentation)host.App.Active).FullName);
            Assert.True(host.Invoke(() => Ribbon.TreeViewPanels.ContainsKey(key)));
            // The same button hides the pane again.
            host.Execute("click btnTabBrowse");
            Assert.Contains("pane \"Browse\" hidden", Panes());
        }

        [Fact]
        public void TheDraftingNoteOpensWhenItsPresentationComesToTheFrontUnlessTheUserStoppedIt()
        {
            f.Deck("noted.pptx", 1000, f.CompanyGuid);
            CloseNote();
            Front("noted.pptx", 1000);
            WaitFor(() => Panes().Contains("pane \"Drafting Information\" visible"), "the drafting note");
            Assert.Contains("Check the liability cap against the precedent.", Panes());
            Assert.Contains("Liability cap", Panes());
            Assert.True(Shown("btnOpenDraftingNote"));

            // "Do not show again" marks the presentation; it no longer opens its note by itself.
            CloseNote(stopOpening: true);
            var noted = (PowerPoint.Presentation)host.Invoke(() => host.App.Find("noted.pptx"));
            Assert.Equal("true", host.Invoke(() => Globals.ExtractProperties("DraftingNoteHide", noted)));
            Front("agreement.pptx", 1000);
            CloseNote();
            Front("noted.pptx", 1000);
            host.Execute("sleep 500");
            Assert.DoesNotContain("Drafting Information", Panes());
            host.Execute("close noted.pptx");
        }

        [Fact]
        public void TheListsMenuOpensAPresentationFromTheServer()
        {
            string menu = host.Execute("ribbon mnuLists");
            Assert.Contains("menu  \"Contracts\"", menu);
            Assert.Contains("New matter questionnaire", menu);
            Assert.Contains("menu  \"NDA - Bolt\"", menu);
            // Contracts > NDA - Bolt > Open: the uploaded presentation is downloaded and opened in PowerPoint.
            host.Invoke(() =>
            {
                var lists = Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Name == "mnuLists");
                var contracts = lists.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Label == "Contracts");
                var item = contracts.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonMenu>().First(m => m.Label == "NDA - Bolt");
                ((Microsoft.Office.Tools.Ribbon.RibbonButtonImpl)item.Items.OfType<Microsoft.Office.Tools.Ribbon.RibbonButton>().First(b => b.Label == "Open")).PerformClick();
                return 0;
            });
            Assert.Contains("Board deck.pptx", host.Execute("docs"));
            host.Execute("close Board deck.pptx");
        }
    }
}
