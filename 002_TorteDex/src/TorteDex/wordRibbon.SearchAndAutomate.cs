/*
 * Ribbon-side actions for a Word add-in: opening a search page or dialog, refreshing lists off the
 * UI thread, showing the field task pane, launching the web application for the active document,
 * filling the automation drop-down and testing for signature fields. Settings, URLs, logging and
 * ribbon-gallery edits all go through the shared AppGlobals.officeGlobals instance. Failures are
 * mostly logged rather than thrown, so most handlers return quietly when something goes wrong.
 * FillAutomateApplications keeps instance flags that guard against overlapping fills.
 */
#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using SydeNia.GalteniaCTXDataService;

namespace TorteDex
{
#pragma warning restore CA1416

    public partial class wordRibbon : RibbonBase
    {
        private static void OpenSearchExplorer(dynamic appID, object DataRoomLists)
        {
            // Each stage overwrites step before it runs, so the log message in the catch names the
            // stage that failed, for example "Error Opening Search Explorer GetSearchURL ...".
            string step = "ExtractIntegrationXML";
            int firstPoint = 0;
            int mainPoint = 0;
            int eSignaturePoint = 0;
            bool DocumentSetLocked = false;
            string DocumentSetCode = null;
            try
            {
                XmlDocument xmlSettings = AppGlobals.officeGlobals.ExtractIntegrationXML(appID);
                bool extraOptionOne = false;
                bool extraOptionTwo = false;
                step = "ExtractTaxonomySettings";
                AppGlobals.officeGlobals.ExtractTaxonomySettings(xmlSettings, out firstPoint, out mainPoint, out eSignaturePoint, out DocumentSetLocked, out DocumentSetCode, out extraOptionOne, out extraOptionTwo);
                step = "EnableExplorer";
                bool EnableExplorer;
                // The setting defaults to "false" when absent. bool.TryParse ignores case, so
                // "True" enables the explorer, while a value such as "yes" fails to parse and
                // leaves it disabled.
                string EnableTemp = AppGlobals.officeGlobals.GetXmlSetting(xmlSettings, "EnableExplorer", "false");
                if (!bool.TryParse(EnableTemp, out EnableExplorer))
                {
                    EnableExplorer = false;
                }
                if (EnableExplorer)
                {
                    step = "GetSearchURL";
                    // With the explorer enabled, the search URL for this application is built in
                    // Open mode and handed to CTXConnection with an empty list. Otherwise the
                    // index search page is opened directly.
                    string searchURL = AppGlobals.officeGlobals.GetSearchURL(appID.DataID, OfficeGlobals.SearchURLMode.Open);

                    step = "CTXConnection";
                    AppGlobals.officeGlobals.CTXConnection(searchURL, DialogAction.SearchOpen, appID, new List<string>());
                }
                else
                {
                    // The URL ends with an empty "k=" parameter, so the page opens with no search
                    // term and with archived items hidden.
                    string url = string.Format("{0}/indexsearch.aspx?companyid={1}&showarchived=false&application={2}&k=", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, appID.DataID);
                    step = "StartURL";
                    // With the shell's default handling the URL opens in the browser.
                    // Process.Start may return null when an already running process takes the URL,
                    // hence the null check.
                    using (Process compiler = Process.Start(url))
                    {
                        // Any exception while reading the exit code is ignored, so it never
                        // reaches the outer catch.
                        try
                        {
                            if (compiler != null)
                            {
                                AppGlobals.officeGlobals.Logger(compiler.ExitCode.ToStringOrNullToDefault(""), "", "wordRibbon.OpenSearchExplorer", false, false, false, OfficeGlobals.ErrorType.AccessError);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception exx)
            {

                AppGlobals.officeGlobals.Logger("Error Opening Search Explorer " + step + " " + exx.Message, exx.StackTrace, "wordRibbon.OpenSearchExplorer", true, false, true, OfficeGlobals.ErrorType.AccessError);
            }
        }

        /// <summary>
        /// Returns at once; LoadLists runs on a new foreground thread, so the ribbon is not
        /// blocked. Each call starts another thread, and nothing here stops two loads from
        /// overlapping.
        /// </summary>
        public void RefreshLists(bool skipTimeCheck = false)
        {
            var thread = new Thread(() =>
            {
                // Exceptions are caught inside the thread body because an unhandled exception on a
                // worker thread would end the whole Office process.
                try
                {
                    LoadLists(skipTimeCheck);
                }
                catch (Exception exx)
                {
                    AppGlobals.officeGlobals.Logger("Error RefreshLists " + exx.Message, exx.StackTrace, "wordRibbon.RefreshLists", false, false, true, OfficeGlobals.ErrorType.AccessError);
                }
            });

            // The thread must be single-threaded apartment before Start, as COM and Windows Forms
            // work done by LoadLists need STA; setting it after Start throws.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private void btnAddFieldTab_Click(object sender, RibbonControlEventArgs e)
        {
            OpenTBFields();
        }

        public void OpenTBFields()
        {
            // An ID of 0 means no application has been chosen yet, so the pane is not shown.
            if (AppGlobals.officeGlobals.CachedTBApplicationID == 0)
            {
                MessageBox.Show("You must select an application first!", tabOptions.Label, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The form XML for the application is loaded before the task pane opens, so the
                // pane and SignatureFieldCheck read the same TBGlobal.tbFormXML.
                TBGlobal.LoadXML(AppGlobals.officeGlobals.CachedTBApplicationID);
                object omissing = Missing.Value;
                Globals.ThisAddIn.ShowAddFieldTaskPane(AppGlobals.officeGlobals.CachedTBApplicationID, this, omissing);
            }
            catch (Exception exx)
            {
                MessageBox.Show("Error Opening Field Chooser\r\n" + exx.Message, "Galtenia Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAddFieldHome_Click(object sender, RibbonControlEventArgs e)
        {
            OpenTBFields();
        }

        private void OpenCTX()
        {
            // The web root is the fallback target. It is extended only when the document carries
            // both properties and at least one template pack exists.
            string url = AppGlobals.officeGlobals.GalteniaCTX_WebRoot;
            try
            {
                var documentappid = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", Globals.ThisAddIn.Application.ActiveDocument);
                var companyid = AppGlobals.officeGlobals.ExtractProperties("CompanyID", Globals.ThisAddIn.Application.ActiveDocument);

                if (documentappid != null && companyid != null)
                {
                    // A non-numeric property value throws here and is logged. The URL has not been
                    // changed at that point, so the plain web root still opens.
                    int selectedApplicationID = Convert.ToInt32(documentappid);
                    int selectedCompanyID = Convert.ToInt32(companyid);

                    var wizardpacks = AppGlobals.officeGlobals.GetTemplatePacksForDataRoom(selectedApplicationID);

                    if (wizardpacks.Length > 0)
                    {
                        if (!url.EndsWith("/"))
                        {
                            url += "/";
                        }

                        // Only the first template pack is used, for example pack 7 gives
                        // "...&runtemplatepackid=7".
                        url += string.Format("editclaimtabbed.aspx?companyid={0}&applicationid={1}&listitemtransaction=true&runtemplatepackid={2}", selectedCompanyID, selectedApplicationID, wizardpacks.First());
                    }
                }
            }
            catch (Exception exx)
            {
                AppGlobals.officeGlobals.Logger("Error loading custom properties for document " + exx.Message, exx.StackTrace, "wordRibbon.OpenCTX", false, false, true, OfficeGlobals.ErrorType.AccessError);
            }
            // This sits outside the try, so a failure to start the URL propagates to the caller.
            // The using only releases the returned handle, and null is allowed.
            using (Process.Start(url))
            {
            }
        }

        public void FillAutomateApplications()
        {
            // Re-entry guard: a second call while one is filling returns without work. The flag is
            // cleared at the end even when an exception was logged.
            if (FillAppRunning) return;
            FillAppRunning = true;
            // Fetched before the try; the call logs its own failures and returns null, which is
            // reported below as no data rooms found.
            AutomationApplications = AppGlobals.officeGlobals.GetDataRoomsListAutomate();
            try
            {
                AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlAutomate);

                var automationTemplates = AppGlobals.officeGlobals.GetAutomationTemplates();

                // With templates, a plain "T|0" entry comes first, followed by one "T|id" entry
                // for each template.
                if (automationTemplates.Count >= 1)
                {
                    RibbonDropDownItem rbNew = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                    rbNew.Label = "Create new Automation ";
                    rbNew.Tag = "T|0";
                    AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlAutomate, rbNew);

                    foreach (var template in automationTemplates)
                    {
                        RibbonDropDownItem rbNewTemplate = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                        rbNewTemplate.Label = "Create new Automation using " + template.Value;
                        rbNewTemplate.Tag = $"T|{template.Key}"; // - "T" for template "T|templateId"
                        AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlAutomate, rbNewTemplate);
                    }
                }
                else
                {
                    RibbonDropDownItem rbNew = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                    rbNew.Label = "Create new Automation";
                    // With no templates the single entry is tagged with the integer -1 rather than
                    // a "T|" string, so the tag type depends on this branch.
                    rbNew.Tag = -1;
                    AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlAutomate, rbNew);
                }

                if (AutomationApplications != null)
                {
                    foreach (DataRoomInformation item in AutomationApplications)
                    {
                        RibbonDropDownItem rbNew = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                        // The room name is cut to MaxRibbonString for the label, while the screen
                        // tip keeps the full name.
                        rbNew.Label = AppGlobals.officeGlobals.MaxString(item.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                        rbNew.Tag = item.DataID;
                        rbNew.ScreenTip = string.Format("Add to {0}", item.RoomName);
                        AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlAutomate, rbNew);

                        // IDs are only added to the shared enabled list, never removed here, and
                        // the Contains check stops repeated fills from adding duplicates.
                        if (!AppGlobals.officeGlobals.EnabledAutomationApplications.Contains(item.DataID))
                        {
                            AppGlobals.officeGlobals.EnabledAutomationApplications.Add(item.DataID);
                        }
                    }
                }
                else
                {
                    AppGlobals.officeGlobals.Logger("No data rooms found.",
                                                    "",
                                                    "wordRibbon.FillAutomateApplications",
                                                    false, false, true,
                                                    OfficeGlobals.ErrorType.AccessError);
                }
            }
            catch (Exception exx)
            {
                AppGlobals.officeGlobals.Logger("FillApplications Create Items : " + exx.Message, 
                                                exx.StackTrace, "wordRibbon.FillAutomateApplications", 
                                                false, true, true, OfficeGlobals.ErrorType.AccessError);
            }

            FillAppRunning = false;
            // Reset together with the re-entry flag at the end of every fill that got past the
            // guard.
            FillAppAutomatedEnabled = false;
        }

        private bool SignatureFieldCheck()
        {
            try
            {
                // In Word, reading ActiveDocument with no document open raises a COM error. The
                // outer catch turns that into false.
                if (Globals.ThisAddIn.Application.ActiveDocument != null)
                {
                    try
                    {
                        // Without loaded form XML (see OpenTBFields) no field can be matched, so
                        // the result is false.
                        if (TBGlobal.tbFormXML == null) return false;

                        // Returns true at the first content control whose tag names a
                        // SignatureImage field. Controls without a tag are skipped, and false
                        // results when none match.
                        foreach (ContentControl item in Globals.ThisAddIn.Application.ActiveDocument.ContentControls)
                        {
                            if (item.Tag == null) continue;

                            // The tag minus its "Galtenia_" prefix is the field name, e.g. tag
                            // "Galtenia_Sig1" looks up SignatureImage Name="Sig1". A tag
                            // containing a double quote makes the XPath invalid; that throws and
                            // the outer catch reports false.
                            var node = TBGlobal.tbFormXML.SelectSingleNode("//FormFields/Section/SignatureImage[@Name=\"" + item.Tag.Replace("Galtenia_", "") + "\"]");

                            if (node != null)
                            {
                                return true;
                            }
                        }
                    }
                    catch
                    {
                        // Any error during the scan, such as an invalid XPath, reports no
                        // signature field instead of propagating.
                        return false;
                    }
                }
            }
            catch
            {

            }
            // Reached when there is no document, no match, or an exception from the outer block.
            return false;
        }//SignatureFieldCheck
    }
}
