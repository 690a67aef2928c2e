using System.Linq;
using System.Text;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using Xunit;
using Web = SydeNia.GalteniaCTXDataService;

namespace Enterprise.Tests
{
    // SydeNia's own calls to the document server, against the server stand-in and its sample data.
    [Collection("registry")]
    public class CtxServerTests : IClassFixture<CtxServerFixture>
    {
        /// <summary>
        /// The same fixture instance is shared by every test in the class; its WebRoot is the
        /// server's base URL.
        /// </summary>
        readonly CtxServerFixture server;

        public CtxServerTests(CtxServerFixture server)
        {
            TestRegistry.Use();   // a login is cached in the registry
            this.server = server;
        }

        OfficeGlobals SignedIn()
        {
            // The web root is set on the object as well as passed to AttemptLogin.
            OfficeGlobals og = new OfficeGlobals { GalteniaCTX_WebRoot = server.WebRoot };
            string error;
            // The login error is used as the assertion message, so a failure shows the server's
            // reason.
            Assert.True(og.AttemptLogin(false, server.WebRoot, "alice@example.test", "Alice-Pass-1", out error), error);
            return og;
        }

        [Fact]
        public void SignInChecksThePasswordAndTakesTheCompanyFromTheServer()
        {
            OfficeGlobals og = SignedIn();
            Assert.Equal("Example Legal", og.GalteniaCTX_CompanyName);
            Assert.Equal("3d945e23-2f45-44c9-935f-a6efdf6508fa", og.GalteniaCTX_CompanyGUID);
            Assert.Equal(server.WebRoot + "/webservices/syseroctxdataservice.asmx", og.GalteniaCTX_DataWebserviceURL);

            OfficeGlobals wrong = new OfficeGlobals { GalteniaCTX_WebRoot = server.WebRoot };
            string error;
            Assert.False(wrong.AttemptLogin(false, server.WebRoot, "alice@example.test", "not-her-password", out error));
            Assert.NotEqual("", error);
            // A refused login leaves the company GUID as an empty string rather than null.
            Assert.Equal("", wrong.GalteniaCTX_CompanyGUID);
        }

        [Fact]
        public void TwoFactorSignInTakesTheRightCodeAndRefusesAWrongOne()
        {
            OfficeGlobals og = new OfficeGlobals { GalteniaCTX_WebRoot = server.WebRoot };
            string error;
            // The last two arguments turn on two-factor sign-in and give the code. The wrong code
            // fails, and the same object then succeeds with the right code, so a failed attempt
            // does not block a retry.
            Assert.False(og.AttemptLogin(false, server.WebRoot, "bob@example.test", "Bob-Pass-2", out error, true, "000000"));
            Assert.Contains("two factor", error);
            Assert.True(og.AttemptLogin(false, server.WebRoot, "bob@example.test", "Bob-Pass-2", out error, true, "424242"), error);
            Assert.Equal("Example Legal", og.GalteniaCTX_CompanyName);
        }

        [Fact]
        public void SitesDataRoomsAndListsLoadForTheSignedInUser()
        {
            OfficeGlobals og = SignedIn();
            // The factory creates a real ribbon drop-down, which LoadCompanies fills with one item
            // per site.
            RibbonFactory factory = new Microsoft.Office.Tools.FactoryImpl().GetRibbonFactory();
            RibbonDropDown companies = factory.CreateRibbonDropDown();
            og.LoadCompanies(companies, factory, Web.OfficeApplication.Word);
            Assert.Equal(new[] { "Example Legal LLP", "Example Legal Training" }, companies.Items.Select(i => i.Label).ToArray());
            Assert.Equal(1, og.GalteniaCTX_DefaultCompanyID);

            // The order of the rooms is not fixed, so the IDs are sorted before they are compared.
            var rooms = og.LoadDataRooms2(Web.OfficeApplication.OExcel);
            Assert.Equal(new[] { 20, 21 }, rooms.Select(r => r.DataID).OrderBy(i => i).ToArray());

            Web.CTXListObject[] lists;
            Web.GalteniaLinkItem[] links;
            Assert.True(og.GetLists(out lists, out links));
            Assert.Contains("Contracts", lists.Select(l => l.Name));
            Assert.DoesNotContain("Training", lists.Select(l => l.Name));   // another site's list
            // Single also requires exactly one list to be marked as recently edited.
            Assert.DoesNotContain("Exercise 1", lists.Single(l => l.IsRecentlyEdited).Contents.Select(i => i.ItemName));   // nor its documents
        }

        [Fact]
        public void AnUploadedDocumentDownloadsAgain()
        {
            OfficeGlobals og = SignedIn();
            byte[] content = Encoding.UTF8.GetBytes("Heads of terms, first draft.");
            string error;
            int documentID;
            // The upload goes to list item 101, and its new document ID comes back through the out
            // parameter.
            Assert.True(og.UploadSupportingDocumentToListItemRetrievesDocument(false, content, "Heads of terms", "draft.txt", 101, out error, out documentID), error);
            Assert.True(documentID > 0);

            byte[] downloaded;
            string link;
            Assert.True(og.DownloadEWSItem(documentID, out downloaded, out link, out error), error);
            // The download must match the upload byte for byte.
            Assert.Equal(content, downloaded);
        }

        [Fact]
        public void DocumentSearchFindsADocumentOfTheRoomByItsText()
        {
            OfficeGlobals og = SignedIn();
            // Searching room 21 for this phrase must return only document 1100.
            Assert.Equal(new[] { 1100 }, og.DocumentSearch(21, "capped at the fees").Select(d => d.ID).ToArray());
        }

        [Fact]
        public void CommentsAreAddedAndReadBack()
        {
            OfficeGlobals og = SignedIn();
            og.AddComment(1000, "Clause 4 needs the new price.");
            Assert.Contains("Clause 4 needs the new price.", og.GetComments(1000));
            // Document 0 yields an empty string rather than null.
            Assert.Equal("", og.GetComments(0));
        }
    }
}
