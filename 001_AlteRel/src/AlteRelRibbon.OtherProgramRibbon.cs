/*
 * Decides which ribbon groups a workbook sees and fills the enabled controls with data. On load,
 * the ribbon runs SetupRibbon, then CheckConnection, which reads the shared flags g_CTsetup and
 * g_authenticated to pick one of three layouts. Only in the fully authenticated layout does
 * LoadRibbonButtons fill comments, lists, searches, links and the company dropdown. The Profile
 * and Refresh buttons re-request data after setup.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using System.Windows.Forms;
using TorteDex.Properties;
using Microsoft.Office.Interop.Excel;

namespace AlteRel
{
    public partial class AlteRelRibbon
    {
        private void AlteRelRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            SetupRibbon();
        }

        /// <summary>
        /// Refreshes globals first and returns early while loading is under way; the button stays
        /// disabled only for the duration of the API call.
        /// </summary>
        private void btnProfile_Click(object sender, RibbonControlEventArgs e)
        {
            SetupGlobals();
            if (WarnIfLoading()) return;

            btnProfile.Enabled = false;
            SysStringParams sapData = new SysStringParams(_oWindowSetup.CompanyUrl, g_decryptedPeruser, RemoveAccents(ActiveWorkbook.Name));
            sapData.UpdateValue("MSlist", "Profile", "All");

            CallAPIForDisplayData("doc.handlebars", "GetCTXData", sapData, "");
            btnProfile.Enabled = true;
        }

        private void btnRefresh_Click(object sender, RibbonControlEventArgs e)
        {
            RefreshCTXData();
        }
        
        public string ReportTypeAsHTML { get; set; }
        public string ReportName { get; set; }

        private bool _dataDirty;
        private string _wordXML;

        #region Display Ribbon Functions
        
        private void SetupRibbon()
        {
            CheckConnection();
        }

        private void CheckConnection()
        {
            // The busy flag is cleared on every connection check, whatever layout follows.
            ApplicationControl.applicationBusy = false;

            // Not set up shows only the settings group; set up but not authenticated shows only
            // the login group; both tabs stay disabled in these two cases.
            if (!g_CTsetup)
            {
                tab1.Enabled = false;
                tabOptions.Enabled = false;
                grpNotEnabled.Visible = true;
                grpLogin.Visible = false;
            }
            else if (!g_authenticated)
            {
                tab1.Enabled = false;
                tabOptions.Enabled = false;
                grpNotEnabled.Visible = false;
                grpLogin.Visible = true;
            }
            else
            {
                tab1.Enabled = true;
                tabOptions.Enabled = true;
                grpNotEnabled.Visible = false;
                grpLogin.Visible = false;
                grpLoading.Visible = false;
                LoadRibbonButtons();
            }
        }

        private void LoadRibbonButtons(bool loadRibbonButtons = false)
        {
            // Load Comments
            LoadComments();

            // List
            LoadLists();

            // Search
            LoadSearches();

            // links
            LoadLinks();

            // Populate Company
            ddlCompany.Items.Clear();

            // Defaults to exact matching with no URL; when the host domain name contains lowercase
            // "outlook", the Outlook company URL is sent instead.
            SysStringParams sapData = new SysStringParams(null, null, null, null, "Exact");
            string caller = AppDomain.CurrentDomain.FriendlyName;
            if (caller.Contains("outlook"))
                sapData = new SysStringParams(g_dectyptedOutlookCompanyUrl, null, null, null, "Exact");

            (SysResults BaseResult, List<MsCompany> PortalCompany) = SysCacheControl.GetCachedCompany(sapData, _sysListControl.LastTableName);
            // The dropdown was cleared above, so an ErrorShow result leaves it empty after the
            // message is shown.
            if (BaseResult.ResultStatus == SysEnums.ResultStatus.ErrorShow) { SysMsgControl.ProcessResult(BaseResult); return; }
            foreach (MsCompany company in PortalCompany)
            {
                // Each item is labelled with CompanyText and also given the MsCompany object
                // itself.
                ddlCompany.Items.Add(Factory.CreateRibbonDropDownItem(company.CompanyText, null, company));
            }
        }
        #endregion Display Ribbon Functions
    }
}
