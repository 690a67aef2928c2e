/*
 * Checks SydeNia's OfficeGlobals and ConversionClass against fixed expected values: the registry
 * settings and the per-site login cache in one class, and the pure rules in another (version gate,
 * name shortening, display labels, type conversion and URL building). The registry class joins the
 * "registry" collection, and each of its tests calls TestRegistry.Use() before touching the
 * registry, so every run reads and writes one private folder. Settings arrive in two steps:
 * BraviZo writes the machine values, then LoadRegistrySettings reads them. A user's own non-empty
 * HKCU value takes precedence over the machine value.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrileNex;
using SydeNia;
using Xunit;
using Web = SydeNia.GalteniaCTXDataService;

namespace Enterprise.Tests
{
    // SydeNia's settings, login cache and site switch, through the registry that BraviZo writes (Mono's, in a test folder).
    [Collection("registry")]
    public class SydeNiaSettingsTests
    {
        [Fact]
        public void LoadRegistrySettingsReadsWhatBraviZoWroteAndTheUsersOwnSite()
        {
            // Use() has to come before any registry call in the process, so it runs before BraviZo
            // and OfficeGlobals here. Its return value is the folder that BraviZo is told to write
            // into.
            string registry = TestRegistry.Use();
            // A random work folder for each run keeps BraviZo's files apart from those of earlier
            // runs.
            string work = Path.Combine(Path.GetTempPath(), "sydenia-" + Path.GetRandomFileName());
            // BraviZo writes these four settings as machine values into the test registry.
            BraviZoTests.RunBraviZo(@"<Config>
  <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://127.0.0.1:8765"" />
  <Setting Key=""GalteniaCTX_SiteList"" Value=""http://127.0.0.1:8765|Local CTX,http://127.0.0.1:8766|Second"" />
  <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
  <Setting Key=""GalteniaCTX_LoginText"" Value=""Sign in to CTX"" />
</Config>", work, registry);

            OfficeGlobals og = new OfficeGlobals();
            // Blanking the HKCU WebRoot first makes the load below fall back to the machine value,
            // 8765, rather than to a site saved by an earlier test.
            og.SaveRegistrySetting("GalteniaCTX_WebRoot", "");   // a user who hasn't picked a site of their own
            og.LoadRegistrySettings();
            Assert.Equal("http://127.0.0.1:8765", og.GalteniaCTX_WebRoot);
            // The data service URL is WebRoot with the fixed webservices path appended, so it
            // follows WebRoot.
            Assert.Equal("http://127.0.0.1:8765/webservices/syseroctxdataservice.asmx", og.GalteniaCTX_DataWebserviceURL);
            Assert.Equal("http://127.0.0.1:8765|Local CTX,http://127.0.0.1:8766|Second", og.GalteniaCTX_SiteList);
            Assert.Equal(1, og.GalteniaCTX_AuthMode);
            Assert.Equal("Sign in to CTX", og.LoginText);

            // The site the user picked is saved under HKCU and wins over the machine's, which forces nothing here.
            og.GalteniaCTX_WebRoot = "http://127.0.0.1:8766";
            // Saving writes the chosen site under HKCU. A fresh instance then shows that 8766 is
            // read back from the registry, not kept in memory.
            og.SaveRegistrySettings();
            OfficeGlobals next = new OfficeGlobals();
            next.LoadRegistrySettings();
            Assert.Equal("http://127.0.0.1:8766", next.GalteniaCTX_WebRoot);
        }

        [Fact]
        public void TheLoginCacheRoundTripsPerSiteAndFindsTheSiteOfADocumentsCompany()
        {
            // Only the isolated registry is needed here; the folder path is not used.
            TestRegistry.Use();
            const string guid = "0f8fad5b-d9cb-469f-a165-70867728950e";
            OfficeGlobals og = new OfficeGlobals
            {
                GalteniaCTX_WebRoot = "http://127.0.0.1:8772",
                GalteniaCTX_CompanyName = "Local Company",
                GalteniaCTX_CompanyGUID = guid,
                GalteniaBPM_Email = "user@local.test",
                GalteniaCTX_DefaultCompanyID = 3
            };
            // CacheUser files the company, GUID, email and default company ID under the current
            // WebRoot, so the site must be set before this call.
            og.CacheUser();

            OfficeGlobals loaded = new OfficeGlobals { GalteniaCTX_WebRoot = "http://127.0.0.1:8772" };
            // The only thing LoadUser gets to find the cache entry is WebRoot.
            loaded.LoadUser();
            Assert.Equal("Local Company", loaded.GalteniaCTX_CompanyName);
            Assert.Equal(guid, loaded.GalteniaCTX_CompanyGUID);
            Assert.Equal("user@local.test", loaded.GalteniaBPM_Email);
            Assert.Equal(3, loaded.GalteniaCTX_DefaultCompanyID);

            // Another site has no cached login: nothing is loaded for it.
            OfficeGlobals other = new OfficeGlobals { GalteniaCTX_WebRoot = "http://127.0.0.1:8773" };
            other.LoadUser();
            // A site with no cache entry leaves CompanyName at its empty default, not null.
            Assert.Equal("", other.GalteniaCTX_CompanyName);

            // A document of the cached company names its site, also when the site list carries display names.
            other.GalteniaCTX_SiteList = "http://127.0.0.1:8773|Here,http://127.0.0.1:8772|There";
            // The GUID is passed in upper case, so the match ignores case. The site comes back as
            // its bare URL, with the "|There" display name removed.
            Assert.Equal("http://127.0.0.1:8772", other.LookupURLByAdminGUID(guid.ToUpper()));
            // A GUID with no cached login gives an empty string rather than null.
            Assert.Equal("", other.LookupURLByAdminGUID("11111111-2222-3333-4444-555555555555"));
        }
    }

    /// <summary>
    /// These rules need no registry, so this class stays outside the registry collection.
    /// </summary>
    public class SydeNiaRulesTests
    {
        [Theory]
        [InlineData("1.22.1125", true)]
        [InlineData("1.22.1117", false)]
        [InlineData("1.23.0101", true)]
        [InlineData("1.22.118", false)]   // a three-digit build is read as the number 118
        [InlineData("1.23.5", true)]      // a newer minor passes whatever its build
        [InlineData("", false)]           // no server version yet
        public void ServerVersionCheckerGatesOnMinorAndBuild(string serverVersion, bool passes)
        {
            OfficeGlobals og = new OfficeGlobals { ServerVersion = serverVersion };
            // The minimum 1.22.1118 is compared minor first, then build as an integer. 1.22.1125
            // passes because 1125 ≥ 1118, 1.22.118 fails because 118 < 1118, and 1.23.x passes on
            // its minor alone.
            Assert.Equal(passes, og.ServerVersionChecker("1.22.1118"));
        }

        [Fact]
        public void MaxStringCutsALongNameAtItsLastSpaceBeforeTheLimit()
        {
            OfficeGlobals og = new OfficeGlobals();
            // The cut keeps the limit minus three characters, leaving room for "...". With 10,
            // "hello w" is cut back to its last space, giving "hello...". With 20, the 17
            // characters "Intellectualprope" contain no space and are kept whole.
            Assert.Equal("hello...", og.MaxString("hello world again", 10));
            // With no space before the cut, the cut text is kept whole.
            Assert.Equal("Intellectualprope...", og.MaxString("Intellectualproperty matters", 20));
        }

        [Fact]
        public void DisplayValuesComeFromTheDataRoomsIntegrationXmlWithDefaultsForTheRest()
        {
            OfficeGlobals og = new OfficeGlobals();
            // Only OfficeIntegrationXML is set on the room, so any value not named in it must come
            // from the class's defaults.
            var room = new Web.DataRoomInformation2
            {
                OfficeIntegrationXML = "<OfficeIntegration><DisplayValues><SaveText>Store</SaveText><SearchText> </SearchText></DisplayValues>"
                    + "<EnableExplorer>true</EnableExplorer><AllDocumentsMode>false</AllDocumentsMode></OfficeIntegration>"
            };

            var values = new OfficeGlobals.DisplayValuesClass(og, room);
            Assert.Equal("Store", values.SaveText);
            Assert.Equal("Search", values.SearchText);       // a blank label keeps the built-in text
            Assert.Equal("Browse", values.BrowseText);
            // The XML names differ from the property names: EnableExplorer feeds
            // DefaultInternalBrowser, and AllDocumentsMode feeds AllowAllDocumentDownloads.
            Assert.True(values.DefaultInternalBrowser);
            Assert.False(values.AllowAllDocumentDownloads);
            // HideHomeTab has no element in the XML, so it keeps its default of false.
            Assert.False(values.HideHomeTab);

            // Unreadable XML leaves every value at its default.
            var broken = new OfficeGlobals.DisplayValuesClass(og, new Web.DataRoomInformation2 { OfficeIntegrationXML = "<Office" });
            Assert.Equal("Save", broken.SaveText);
            // The default here is true, where the readable XML above set this value to false.
            Assert.True(broken.AllowAllDocumentDownloads);
        }

        [Fact]
        public void ConversionClassCarriesTaxonomyTreesAndDocumentsBetweenTheServerAndTheControls()
        {
            var web = new Web.TaxonomyEntry
            {
                ID = 10, ShownText = "Clients", StoredValue = "clients", ParentEntryID = 0,
                PrimaryKVPS = new[] { new Web.FormFieldsKeyValuePairs { DatabaseField = "Client", value = "Acme" } },
                childNodes = new[] { new Web.TaxonomyEntry { ID = 11, ShownText = "Acme", StoredValue = "acme", ParentEntryID = 10 } }
            };

            // The child nodes and the primary key/value pairs are converted along with the entry,
            // each into the control-side type.
            TaxonomyEntry ui = ConversionClass.ConvertTaxonomyEntry(web);
            Assert.Equal("Clients", ui.ShownText);
            Assert.Equal("Acme", ui.childNodes.Single().ShownText);
            Assert.Equal("Client", ui.PrimaryKVPS.Single().DatabaseField);

            Web.TaxonomyEntry back = ConversionClass.ConvertToWebTaxonomyEntry(ui);
            Assert.Equal(11, back.childNodes.Single().ID);
            Assert.Equal("Acme", back.PrimaryKVPS.Single().value);

            DocumentInformation doc = ConversionClass.ConvertSupportingDocument(new Web.SupportingDocumentInformation
            {
                DocumentID = 7, DocumentName = "Report.v2", Extension = ".docx", ClaimID = 3
            });
            // FileName joins the name and the extension. ShownText cuts "Report.v2" at its first
            // dot, leaving "Report".
            Assert.Equal("Report.v2.docx", doc.FileName);
            Assert.Equal("Report", doc.ShownText);
            // Converting back keeps the extension apart from the name, as the server type holds
            // them.
            Web.SupportingDocumentInformation again = doc.ConvertDocumentInformation();
            Assert.Equal(".docx", again.Extension);
            Assert.Equal(7, again.DocumentID);
            // An empty server array gives an empty collection, not null.
            Assert.Empty(ConversionClass.ConvertSupportingDocuments(new Web.SupportingDocumentInformation[0]));
        }

        [Fact]
        public void TheUrlBuildersAddTheCompanyAndTheMode()
        {
            OfficeGlobals og = new OfficeGlobals { GalteniaCTX_WebRoot = "http://127.0.0.1:8765/", GalteniaCTX_DefaultCompanyID = 3 };
            // The trailing slash on WebRoot is not doubled before indexsearch.aspx. The
            // application number and the mode become query values, and Open gives ctxomode=open.
            Assert.Equal("http://127.0.0.1:8765/indexsearch.aspx?companyid=3&application=5&ShowArchived=false&ctxoformat=true&ctxomode=open",
                og.GetSearchURL(5, OfficeGlobals.SearchURLMode.Open));
            Assert.EndsWith("&ctxomode=save", og.GetSearchURL(5, OfficeGlobals.SearchURLMode.Save));

            og.GalteniaCTX_WebRoot = "http://127.0.0.1:8765";
            // GetLoadPage adds CompanyID from DefaultCompanyID after the caller's parameters, then
            // ends with ctxoformat=true.
            Assert.Equal("http://127.0.0.1:8765/editclaimtabbed.aspx?listitemid=7&CompanyID=3&ctxoformat=true",
                og.GetLoadPage("editclaimtabbed.aspx", new Dictionary<string, string> { { "listitemid", "7" } }));
            // When the caller already passes a CompanyID, that value is kept and DefaultCompanyID
            // (3) is not added again.
            Assert.Equal("http://127.0.0.1:8765/summary.aspx?CompanyID=9&ctxoformat=true",
                og.GetLoadPage("summary.aspx", new Dictionary<string, string> { { "CompanyID", "9" } }));
        }
    }
}
