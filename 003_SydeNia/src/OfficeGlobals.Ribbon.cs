using System;
using System.Diagnostics;
using System.Xml;
using Microsoft.Office.Tools.Ribbon;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// The label and Office image of the close entry the Outlook ribbon adds to its menus.
        /// </summary>
        public string CloseDocLabel = "Close";
        public string CloseDocImage = "WindowClose";

        /// <summary>
        /// Empties both Lists menus (home tab and own tab) and puts one disabled entry with the
        /// given text (ListLoadingText or ListErrorText) in each.
        /// </summary>
        public void SetListToLoadingText(RibbonFactory ribbonFact, RibbonMenu mnuLists, RibbonMenu mnuListsTab, string text)
        {
            foreach (RibbonMenu menu in new[] { mnuLists, mnuListsTab })
            {
                if (menu == null) continue;
                try
                {
                    ClearRibbonMenuItems(menu);
                    RibbonButton item = ribbonFact.CreateRibbonButton();
                    item.Label = text;
                    item.Enabled = false;
                    AddRibbonMenuItem(menu, item);
                }
                catch (Exception ex)
                {
                    Logger("SetListToLoadingText : " + ex.Message, ex.StackTrace, "OfficeGlobals.SetListToLoadingText", false, false, false, ErrorType.MinorError);
                }
            }
        }

        /// <summary>
        /// Fills both Links menus from the Link elements of the data room's integration XML
        /// (&lt;Link Text="..." URL="..."/&gt;); each opens its URL in the default browser. The
        /// menus are hidden when there are no links.
        /// </summary>
        public void LoadLinks(object dataRoom, RibbonFactory ribbonFact, RibbonMenu mnuLinks, RibbonMenu mnuLinksTab)
        {
            try
            {
                XmlDocument xml = dataRoom is GalteniaCTXDataService.DataRoomInformation ? ExtractIntegrationXML(dataRoom as GalteniaCTXDataService.DataRoomInformation) : ExtractIntegrationXML(dataRoom as GalteniaCTXDataService.DataRoomInformation2);
                XmlNodeList links = xml.SelectNodes("//Link");
                foreach (RibbonMenu menu in new[] { mnuLinks, mnuLinksTab })
                {
                    if (menu == null) continue;
                    ClearRibbonMenuItems(menu);
                    SetLabelText(menu, DisplayValues != null ? DisplayValues.LinkMenuLabel : "Links");
                    foreach (XmlNode link in links)
                    {
                        string url = (link.Attributes?["URL"]?.Value).ToStringOrNullToDefault("");
                        if (url == "") continue;
                        RibbonButton item = ribbonFact.CreateRibbonButton();
                        item.Label = MaxString((link.Attributes?["Text"]?.Value).ToStringOrWhitespaceToDefault(url), MaxRibbonString);
                        item.Tag = url;
                        item.Click += new RibbonControlEventHandler(LinkItem_Click);
                        AddRibbonMenuItem(menu, item);
                    }
                    SetVisible(menu, menu.Items.Count > 0);
                }
            }
            catch (Exception ex)
            {
                Logger("LoadLinks : " + ex.Message, ex.StackTrace, "OfficeGlobals.LoadLinks", false, false, false, ErrorType.MinorError);
            }
        }

        private void LinkItem_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                using (Process.Start((sender as RibbonButton).Tag.ToString())) { }
            }
            catch (Exception ex)
            {
                Logger("Error opening link : " + ex.Message, ex.StackTrace, "OfficeGlobals.LinkItem_Click", true, false, false, ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Opens the login form. Returns true when the user asked to remove the document's
        /// Galtenia properties or signed in to another site or as another user, so the caller
        /// clears what tied the document to the previous login.
        /// </summary>
        public bool LoadLoginForm(string AdditionalDebug = "", bool SwitchUser = false, string SwitchUserText = "")
        {
            string previousSite = GalteniaCTX_WebRoot;
            string previousUser = GalteniaBPM_Email;
            using (frmLogin login = new frmLogin())
            {
                login.officeGlobals = this;
                login.AdditionalDebug = AdditionalDebug ?? "";
                login.SwitchUser = SwitchUser;
                login.SwitchUserText = SwitchUserText ?? "";
                login.ShowDialog();
                if (login.DoDeleteProperties) return true;
            }
            return AuthenticationPassed && (!string.Equals(previousSite, GalteniaCTX_WebRoot, StringComparison.CurrentCultureIgnoreCase) || !string.Equals(previousUser, GalteniaBPM_Email, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Called when the add-in shuts down: keeps the user's settings (site, window sizes).
        /// </summary>
        public void CloseAddin()
        {
            Logger("CloseAddin", "", "OfficeGlobals.CloseAddin", false, false, false, ErrorType.CriticalError);
            SaveRegistrySettings();
        }
    }
}
