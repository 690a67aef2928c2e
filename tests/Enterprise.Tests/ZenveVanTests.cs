using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Tools.Ribbon;
using OfficeHost;
using SydeNia;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Enterprise.Tests
{
    /// <summary>
    /// The Outlook add-in (004_ZenveVan) started once in the host example, signed in by a login cached for the server
    /// stand-in (what an earlier sign-in leaves in HKCU: the web root and the cached login), as Outlook starts it.
    /// </summary>
    public sealed class ZenveVanFixture : IDisposable
    {
        public readonly CtxServerFixture Server = new CtxServerFixture();
        public readonly Host Host = new Host();
        public readonly string StartOutput;

        public ZenveVanFixture()
        {
            TestRegistry.Use();
            string error;
            if (!new OfficeGlobals().AttemptLogin(false, Server.WebRoot, "alice@example.test", "Alice-Pass-1", out error))
                throw new InvalidOperationException("sign-in failed: " + error);
            StartOutput = Host.Start("Outlook", null, typeof(ZenveVan.ThisAddIn).Assembly.Location)
                + Host.Execute("wait mnuLists visible 60") + Host.Execute("wait btnTabBrowse visible 30");
        }

        public ZenveVan.OutlookRibbon Explorer { get { return Host.Ribbons.OfType<ZenveVan.OutlookRibbon>().Single(); } }
        public ZenveVan.MailRibbon Mail { get { return Host.Ribbons.OfType<ZenveVan.MailRibbon>().Single(); } }
        public Outlook.ApplicationClass Outlook { get { return (Outlook.ApplicationClass)Host.App.Application; } }

        /// <summary>Opens a mail window as the user does (a new mail, or an item of the explorer); returns its mail once
        /// the mail ribbon Outlook loads for the window shows.</summary>
        public Outlook.MailItemClass MailWindow(string item)
        {
            Host.Execute("mail " + item);
            Host.Execute("wait btnSearchSingle visible 30");
            return (Outlook.MailItemClass)Host.Invoke(() => Host.App.Active);
        }

        /// <summary>A received mail (with the attachment, when given) saved to a file, as the user gets one: the file.</summary>
        public string ReceivedMail(string subject, string attachment = null)
        {
            var sent = new Outlook.MailItemClass(Outlook) { Subject = subject, To = "alice@example.test", Body = "Please file this." };
            if (attachment != null) sent.Attachments.Add(attachment, Type.Missing, Type.Missing, Type.Missing);
            string path = Path.Combine(Path.GetTempPath(), "zenvevan-" + Path.GetRandomFileName() + ".msg");
            sent.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
            return path;
        }

        /// <summary>A control of a ribbon by its field name (both ribbons have controls of the same names).</summary>
        public static T Control<T>(object ribbon, string name)
        {
            return (T)ribbon.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(ribbon);
        }

        /// <summary>Clicks a control as the user does (by name: the explorer ribbon's tab controls and the mail
        /// ribbon's own have names of their own); returns what the host printed, also when a dialog stays open.</summary>
        public string Click(string name)
        {
            return Host.Execute("click " + name) + Host.Execute("sleep 300");
        }

        /// <summary>Closes what the job left open (message boxes), waiting until the host has seen it go.</summary>
        public string CloseForms()
        {
            string output = "";
            while (Host.Execute("forms").Contains("form \""))
                output += Host.Execute("closeform") + Host.Execute("sleep 200");
            return output;
        }

        public void Dispose()
        {
            try { CloseForms(); Host.Execute("quit", 30000); } catch { }
            Server.Dispose();
        }
    }

    [Collection("registry")]
    public class ZenveVanTests : IClassFixture<ZenveVanFixture>
    {
        readonly ZenveVanFixture f;

        public ZenveVanTests(ZenveVanFixture fixture)
        {
            TestRegistry.Use();
            f = fixture;
            f.CloseForms();
        }

        static string Ribbon(Host host, string control) { return host.Execute("ribbon " + control); }

        [Fact]
        public void StartUpSignsInFromTheCachedLoginAndFillsTheRibbonsOneRoom()
        {
            Assert.Contains("ZenveVan.ThisAddIn started (Startup ran)", f.StartOutput);
            Assert.Contains("ribbon OutlookRibbon loaded", f.StartOutput);
            Assert.DoesNotContain("MailRibbon", f.StartOutput);   // no mail window is open yet
            string tab = Ribbon(f.Host, "GalteniaCTX");
            // Room 20 is the one Outlook room of site 1: single buttons, no galleries; the sites the user may use.
            Assert.Contains("button btnTabSingleSubmit \"File\"", tab);
            Assert.Contains("button btnTabSingleSearch \"Search\"", tab);
            Assert.Contains("button btnTabBrowse \"Browse\"", tab);
            Assert.Contains("gallery ddlSubmitGaltenia \"File\" hidden", tab);
            Assert.Contains("0=\"Example Legal LLP\" 1=\"Example Legal Training\"", tab);
            Assert.Contains("menu  \"Contracts\"", Ribbon(f.Host, "mnuListsTabs"));
            Assert.Contains("group grpLogin \"\" hidden", Ribbon(f.Host, "grpLogin"));
        }

        [Fact]
        public void LogInOpensTheLoginFormWhichNeedsWpf()
        {
            // frmLogin hosts the WPF LoginScreen (ElementHost): under Mono it can't be built, the add-in logs that
            // and stays signed in as it was.
            string output = f.Click("btnOptions");
            Assert.DoesNotContain("[form]", output);
            Assert.True(ZenveVan.AppGlobals.officeGlobals.AuthenticationPassed);
            Assert.Contains("WindowsFormsIntegration", ZenveVan.AppGlobals.officeGlobals.LastMinorError ?? "");
        }

        [Fact]
        public void SwitchingSiteSavesItForTheUserAndSwitchingBackShowsTheRoomAgain()
        {
            try
            {
                f.Host.Execute("select ddlCompany 1");
                Assert.Equal(2, ZenveVan.AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID);
                var cached = new OfficeGlobals { GalteniaCTX_WebRoot = f.Server.WebRoot };
                cached.LoadUser();
                Assert.Equal(2, cached.GalteniaCTX_DefaultCompanyID);
            }
            finally
            {
                f.Host.Execute("select ddlCompany 0");
            }
            f.Host.Execute("sleep 1500");
            Assert.Equal(1, ZenveVanAppGlobals.DefaultCompanyID);
            Assert.Contains("button btnTabSingleSubmit \"File\"", Ribbon(f.Host, "GalteniaCTX"));
        }

        [Fact]
        public void RefreshReloadsTheRoomsAndKeepsOneBrowseButtonForOneRoom()
        {
            f.Click("btnRefresh");
            f.Host.Execute("sleep 2000");
            string tab = Ribbon(f.Host, "GalteniaCTX");
            Assert.Contains("button btnTabBrowse \"Browse\"", tab);
            Assert.Contains("gallery ddlTabBrowse \"Browse\" hidden", tab);
            Assert.Single(ZenveVanFixture.Control<RibbonGallery>(f.Explorer, "ddlTabBrowse").Items);
        }

        [Fact]
        public void SearchFromTheExplorerOpensTheRoomsSearchPageInTheBrowser()
        {
            // The room turns the built-in explorer off, so the search page goes to the default browser, which
            // Mono can't start here: the add-in reports that.
            string output = f.Click("btnTabSingleSearch");
            Assert.Contains("message: Error Opening Search Explorer : Cannot find the specified file", output);
        }

        [Fact]
        public void SearchFromAMailOpensTheSearchPageAndFilingStaysFileOnly()
        {
            f.MailWindow("new");
            string output = f.Click("btnSearchSingle");
            Assert.Contains("message: Error Opening Search Explorer : Cannot find the specified file", output);
            // Room 20 asks for neither sending mode, so the compose button files only.
            Assert.Contains("button btnSendAndFileAsSingle \"File\"", Ribbon(f.Host, "grpSubmit"));
        }

        // Room 20 files selected and sent mails through the filing dialog (frmSaveToCacheOutlook), which hosts WPF: Mono
        // can't load it, so SubmitDocumentOutlook reports that and files nothing. Past that point these jobs are followed
        // through the code; the tests cover the add-in's part and its error paths.
        const string NoFilingDialog = "message: Error Processing document:.*SydeNia.frmSaveToCacheOutlook:elementHost1";

        [Fact]
        public void FilingSelectedMailsNeedsAMailAndFilesEachSelectedMailOnItsOwn()
        {
            f.Host.Execute("explorer none");
            Assert.Contains("message: Please Select at least 1 email.", f.Click("btnTabSingleSubmit"));
            f.CloseForms();

            // The explorer's folder holds another kind of item too.
            f.Host.Invoke(() => { ((OutlookApp)f.Host.App).Items.Add("not a mail"); return 0; });
            f.Host.Execute("explorer " + f.ReceivedMail("Invoice 1") + "; not a mail; " + f.ReceivedMail("Invoice 2"));
            string output = f.Click("btnTabSingleSubmit");
            // Only the mails are taken; a mail that fails is reported and the next one is still filed.
            Assert.Contains("lblStatus: Filing e-mail 1 of 2: Invoice 1", output);
            Assert.Matches(NoFilingDialog, output);
            output = f.Host.Execute("closeform");
            for (int i = 0; i < 50 && !output.Contains("message: Error Processing document:"); i++) output += f.Host.Execute("sleep 100");
            Assert.Matches(NoFilingDialog, output);
        }

        [Fact]
        public void PickingARoomInTheTabsFileGalleryFilesTheSelectedMail()
        {
            // The gallery stands in for the single button when two or more rooms take mails; the sample data has one.
            f.Host.Invoke(() => ZenveVanFixture.Control<RibbonGallery>(f.Explorer, "ddlSubmitGaltenia").Visible = true);
            try
            {
                f.Host.Execute("explorer " + f.ReceivedMail("Invoice 3"));
                Assert.Contains("lblStatus: Filing e-mail 1 of 1: Invoice 3", f.Host.Execute("select ddlSubmitGaltenia Contracts") + f.Host.Execute("sleep 300"));
            }
            finally
            {
                f.Host.Invoke(() => ZenveVanFixture.Control<RibbonGallery>(f.Explorer, "ddlSubmitGaltenia").Visible = false);
            }
        }

        [Fact]
        public void SendAndFileDoesNotSendAMailThatWasNotFiled()
        {
            string attachment = Path.Combine(Path.GetTempPath(), "zenvevan-terms.txt");
            File.WriteAllText(attachment, "Terms");
            var mail = f.MailWindow("new");
            f.Host.Invoke(() =>
            {
                mail.Subject = "Terms for Acme";
                mail.To = "bob@example.test";
                return mail.Attachments.Add(attachment, Type.Missing, Type.Missing, Type.Missing);
            });
            Assert.Matches(NoFilingDialog, f.Click("btnSendAndFileAsSingle"));
            Assert.False(mail.Sent);
        }

        [Fact]
        public void AReceivedMailIsOfferedForFilingInItsRoomAndFiledWithoutTheDialog()
        {
            var mail = f.MailWindow(f.ReceivedMail("Signed contract from Acme"));
            Assert.True(ZenveVanFixture.Control<RibbonButton>(f.Mail, "btnFileAs").Visible);
            Assert.Equal(20, ((dynamic)ZenveVanFixture.Control<RibbonButton>(f.Mail, "btnFileAs").Tag).DataID);
            Assert.DoesNotContain("message:", f.Click("btnFileAs"));
            Assert.Equal(OfficeGlobals.FiledCategoryName, mail.Categories);
        }

        [Fact]
        public void AMailFiledInARoomThatSkipsTheFilingDialogReachesTheServerWithItsAttachments()
        {
            // Room 23, the one Outlook room of site 2, skips the filing dialog (SkipTaxonomySubmission).
            string attachment = Path.Combine(Path.GetTempPath(), "zenvevan-schedule.txt");
            File.WriteAllText(attachment, "Schedule 1");
            string file = f.ReceivedMail("Training schedule", attachment);
            try
            {
                f.Host.Execute("select ddlCompany 1");
                for (int i = 0; i < 50 && !Ribbon(f.Host, "ddlSubmitGaltenia").Contains("\"Training mail\""); i++) f.Host.Execute("sleep 100");
                f.Host.Execute("explorer " + file);
                var mail = (Outlook.MailItemClass)f.Host.Invoke(() => ((OutlookApp)f.Host.App).Item(file));
                string output = f.Click("btnTabSingleSubmit");
                for (int i = 0; i < 50 && f.Host.Execute("forms").Contains("Filing e-mails"); i++) output += f.Host.Execute("sleep 100");
                Assert.DoesNotContain("message:", output);
                Assert.Equal(OfficeGlobals.FiledCategoryName, mail.Categories);

                SydeNia.GalteniaCTXDataService.CTXListObject[] lists;
                SydeNia.GalteniaCTXDataService.GalteniaLinkItem[] links;
                Assert.True(ZenveVan.AppGlobals.officeGlobals.GetLists(out lists, out links));
                var filed = lists.Single(l => l.Name == "Training mail").Contents.Single(c => c.ItemName == "Training schedule");
                Assert.Equal(new[] { "Training schedule.msg", "zenvevan-schedule.txt" }, filed.supportingDocs.Select(d => d.DocumentName + d.Extension).OrderBy(n => n));
            }
            finally
            {
                f.Host.Execute("select ddlCompany 0");
                f.Host.Execute("sleep 1500");
            }
        }

        [Fact]
        public void ListsMenuOpensADocumentByDownloadingIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "Liability cap.txt");
            File.Delete(path);
            // Precedents, Liability clause (document 1100). The download is written to a temp file and handed to the shell,
            // which has nothing to open it with here.
            string output = f.Click("mnuListsTabs/Precedents/Liability clause/Open");
            Assert.Equal("The liability of each party is capped at the fees paid.", File.ReadAllText(path));
            Assert.Contains("message: Unable to open document", output);
        }

        [Fact]
        public void ListsMenuOpensTheRunningMatterOfAnItemWithoutDocuments()
        {
            string output = f.Click("NDA - Bolt");
            // The edit page (with the item's running matter) goes to the default browser, which Mono can't start.
            Assert.Contains("message: List Error : Cannot find the specified file", output);
        }

        [Fact]
        public void BrowseOpensTheRoomsTreeInATaskPane()
        {
            f.Click("btnTabBrowse");
            Assert.Contains("pane \"Browse\" visible", f.Host.Execute("panes"));
        }
    }

    static class ZenveVanAppGlobals
    {
        public static int DefaultCompanyID { get { return ZenveVan.AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID; } }
    }
}
