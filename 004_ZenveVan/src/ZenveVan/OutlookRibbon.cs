/*
 * Drives the add-in's Outlook ribbon: when the ribbon loads, it stores its own handlers in
 * delegate fields on the shared AppGlobals.officeGlobals object, so other code can ask it to log
 * out, reset button visibility or reload lists. RibbonSetup is the central step. It checks Outlook
 * authentication and either falls back to the logged-out layout through Logout, or shows the main
 * tab and groups and then runs FullRibbonLoad on a new background thread under thisLockAll.
 * LoadDisplayValues copies labels, tooltips and settings from a data-room object into the paired
 * ribbon controls and into shared flags such as HideHomeTab, which RibbonSetup reads later. The
 * setup and loading methods catch exceptions and pass them to the shared Logger, except Logout,
 * which discards them.
 */
using System;
using System.Collections.Generic;
using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using System.ServiceModel;
using System.Diagnostics;
using SydeNia;
using System.Windows.Forms;
using System.Threading;
namespace ZenveVan
{
    public partial class OutlookRibbon : RibbonBase
    {
        /// <summary>
        /// Label and tooltip table keyed by name, filled by LoadEmpyDisplayValues; since
        /// Dictionary.Add throws on a duplicate key, that method builds a new dictionary on each
        /// call instead of adding to the old one.
        /// </summary>
        Dictionary<String, String> DisplayValues;

        private const int MaxRibbonString = 1024;

        /// <summary>
        /// Cached data-room records from the service client, kept as public state on the ribbon
        /// together with LastListLoad.
        /// </summary>
        public List<SydeNia.GalteniaCTXDataService.DataRoomInformation2> DataRoomList;
        public DateTime LastListLoad;

        /// <summary>
        /// Ribbon controls. Many come in pairs, for example btnHomeBrowse with btnTabBrowse and
        /// mnuLists with mnuListsTabs, and LoadDisplayValues gives both members of a pair the same
        /// label and tooltip.
        /// </summary>
        internal RibbonTab tabMail;
        internal RibbonGroup gpHome;
        /// <summary>
        /// Main tab: StartupMethod, Logout and AbortLoadNoAccess hide it, and RibbonSetup shows it
        /// only after authentication succeeds.
        /// </summary>
        private RibbonTab GalteniaCTX;
        internal RibbonGroup group1;
        internal RibbonGroup groupOptions;
        internal RibbonDropDown ddlCompany;
        /// <summary>
        /// Login group: Logout shows it, while StartupMethod and AbortLoadNoAccess hide it.
        /// </summary>
        internal RibbonGroup grpLogin;
        /// <summary>
        /// AbortLoadNoAccess is the only method here that makes this group visible.
        /// </summary>
        internal RibbonGroup grpNotEnabled;
        internal RibbonButton btnSearchSingle;
        internal RibbonGallery ddlSearches;
        internal RibbonMenu mnuLists;
        internal RibbonButton btnFileSingle;
        internal RibbonGallery ddlSubmit;
        internal RibbonMenu mnuLinks;
        internal RibbonButton btnHomeBrowse;
        internal RibbonGallery ddlHomeBrowse;
        internal RibbonButton btnLogin;
        internal RibbonButton btnConnection;
        internal RibbonButton btnTabSingleSearch;
        internal RibbonGallery ddlTabSearch;
        internal RibbonMenu mnuListsTabs;
        internal RibbonButton btnTabSingleSubmit;
        internal RibbonGallery ddlSubmitGaltenia;
        internal RibbonMenu mnuLinksTab;
        internal RibbonButton btnTabBrowse;
        internal RibbonGallery ddlTabBrowse;
        internal RibbonButton btnOptions;
        internal RibbonButton btnRefresh;
        internal RibbonSplitButton btnTabViewQ;

        public void ForceRefresh(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// The handlers are stored by plain assignment, so a later load replaces any handler
        /// already held in these shared fields instead of adding another.
        /// </summary>
        private void OutlookRibbon_Load(object sender, RibbonUIEventArgs e)
        {

            AppGlobals.officeGlobals.AppLogout = new System.EventHandler(Logout);
            AppGlobals.officeGlobals.SetButtonVisibilities = new OfficeGlobals.ButtonVisibilityEventHandler(SetButtonVisibilities);
            AppGlobals.officeGlobals.SetActivateWindow = new OfficeGlobals.ActivateWindowEventHandler(SetActivateWindow);
            AppGlobals.officeGlobals.RefreshLists = new System.EventHandler(RefreshLists);
            AppGlobals.officeGlobals.ForceRefresh = new System.EventHandler(ForceRefresh);

        }
        /// <summary>
        /// Ignores sender and args and forwards to the parameterless RefreshLists overload.
        /// </summary>
        public void RefreshLists(object sender, EventArgs args)
        {
            RefreshLists();
        }


        public void SetActivateWindow(object sender, OfficeGlobals.ActivateWindowEventArgs args)
        {
        }


        /// <summary>
        /// Ignores the event arguments and reruns RibbonSetup, so each visibility request checks
        /// authentication again and starts another background FullRibbonLoad.
        /// </summary>
        public void SetButtonVisibilities(object sender, OfficeGlobals.ButtonVisibilityEventArgs args)
        {
            RibbonSetup();
        }


        /// <summary>
        /// Fills a fresh table of fixed English texts; only the loading and login texts come from
        /// the shared globals, so they reflect whatever LoadDisplayValues last wrote there.
        /// </summary>
        private void LoadEmpyDisplayValues()
        {
            try
            {
                DisplayValues = new Dictionary<String, String>();
                DisplayValues.Add("SubmitText", "Submit");
                DisplayValues.Add("SubmitTooltip", "Submit to CTX");
                DisplayValues.Add("SaveText", "Save");
                DisplayValues.Add("SaveTooltip", "Save update to CTX");
                DisplayValues.Add("SaveAsText", "Save As");
                DisplayValues.Add("SaveAsTooltip", "Save As new document to CTX");
                DisplayValues.Add("TitleText", "Galtenia for Office");

                DisplayValues.Add("TitleTextMenuBar", "GalteniaCTX");
                DisplayValues.Add("RefreshText", "Refresh");
                DisplayValues.Add("RefreshTooltip", "Refresh the menu");
                DisplayValues.Add("ListsText", "Lists");
                DisplayValues.Add("LinkMenuLabel", "Links");
                DisplayValues.Add("ListsTooltip", "Search favourites and recent items.");
                DisplayValues.Add("OptionsText", "Options");
                DisplayValues.Add("OptionsTooltip", "Change options ");
                DisplayValues.Add("SiteText", "Site");
                DisplayValues.Add("ValidateText", "Validate Document");
                DisplayValues.Add("ValidateTooltip", "Validate Document for changes in the original items");
                DisplayValues.Add("SearchText", "Search");
                DisplayValues.Add("SearchTooltip", "Search for currently existing documents");
                DisplayValues.Add("ProfileText", "Profile");
                DisplayValues.Add("ProfileTooltip", "Document Profile");
                DisplayValues.Add("LoadingText", AppGlobals.officeGlobals.LoadingText);
                DisplayValues.Add("LoginText", AppGlobals.officeGlobals.LoginText);
                DisplayValues.Add("LoginTooltip", "Log in to Galtenia CTX for office");
                DisplayValues.Add("DraftingNoteText", "Open Drafting Note");
                DisplayValues.Add("FileText", "File");
                DisplayValues.Add("SendAndShareText", "Send and Share");
                DisplayValues.Add("SendAndFileText", "Send and File");
                DisplayValues.Add("FileAsText", "File as");
            }
            catch(Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoadEmpyDisplayValues " + ex.Message, ex.StackTrace, "OutlookRibbon.LoadEmpyDisplayValues", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }


        /// <summary>
        /// Wraps the untyped dataRoomInformation in a new DisplayValuesClass, stores it in the
        /// shared globals and pushes its texts onto every paired control and its settings into
        /// shared flags.
        /// </summary>
        private void LoadDisplayValues(Object dataRoomInformation)
        {
            try
            {
                AppGlobals.officeGlobals.DisplayValues = new OfficeGlobals.DisplayValuesClass(AppGlobals.officeGlobals, dataRoomInformation);

                AppGlobals.officeGlobals.SetLabelText(btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(btnTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(ddlTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);


                AppGlobals.officeGlobals.SetSuperTip(ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);

                AppGlobals.officeGlobals.SetLabelText(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.FileText);
                AppGlobals.officeGlobals.SetLabelText(ddlSubmitGaltenia, AppGlobals.officeGlobals.DisplayValues.FileText);
                AppGlobals.officeGlobals.SetLabelText(btnFileSingle, AppGlobals.officeGlobals.DisplayValues.FileText);
                AppGlobals.officeGlobals.SetLabelText(btnTabSingleSubmit, AppGlobals.officeGlobals.DisplayValues.FileText);

                AppGlobals.officeGlobals.SetLabelText(mnuLists, AppGlobals.officeGlobals.DisplayValues.ListsText);
                AppGlobals.officeGlobals.SetLabelText(mnuListsTabs, AppGlobals.officeGlobals.DisplayValues.ListsText);
                AppGlobals.officeGlobals.SetSuperTip(mnuLists, AppGlobals.officeGlobals.DisplayValues.ListsTooltip);
                AppGlobals.officeGlobals.SetSuperTip(mnuListsTabs, AppGlobals.officeGlobals.DisplayValues.ListsTooltip);
                AppGlobals.officeGlobals.SetLabelText(mnuLinks, AppGlobals.officeGlobals.DisplayValues.LinkMenuLabel);
                AppGlobals.officeGlobals.SetLabelText(mnuLinksTab, AppGlobals.officeGlobals.DisplayValues.LinkMenuLabel);
                // Writing these back to the globals means later calls to StartupMethod, Logout and
                // LoadEmpyDisplayValues show the server-provided loading and login texts.
                AppGlobals.officeGlobals.LoadingText = AppGlobals.officeGlobals.DisplayValues.LoadingText;
                AppGlobals.officeGlobals.LoginText = AppGlobals.officeGlobals.DisplayValues.LoginText;
                // An empty WhiteList keeps the current NewWindowWhiteList; a null value is not
                // equal to "" and would be copied over it.
                if (AppGlobals.officeGlobals.DisplayValues.WhiteList != "")  AppGlobals.officeGlobals.NewWindowWhiteList = AppGlobals.officeGlobals.DisplayValues.WhiteList;

               
                AppGlobals.officeGlobals.SetLabelText(btnOptions, AppGlobals.officeGlobals.DisplayValues.OptionsText);
                AppGlobals.officeGlobals.SetSuperTip(btnOptions, AppGlobals.officeGlobals.DisplayValues.OptionsTooltip);
                // btnConnection gets the same Options label as btnOptions but no tooltip.
                AppGlobals.officeGlobals.SetLabelText(btnConnection, AppGlobals.officeGlobals.DisplayValues.OptionsText);

                AppGlobals.officeGlobals.SetLabelText(btnRefresh, AppGlobals.officeGlobals.DisplayValues.RefreshText);
                AppGlobals.officeGlobals.SetSuperTip(btnRefresh, AppGlobals.officeGlobals.DisplayValues.RefreshTooltip);

                AppGlobals.officeGlobals.SetLabelText(ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(ddlTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetSuperTip(ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);

                AppGlobals.officeGlobals.SetLabelText(ddlCompany, AppGlobals.officeGlobals.DisplayValues.SiteText);

                // This replaces the FileText label given to ddlSubmit above, so ddlSubmit ends
                // with SubmitText while ddlSubmitGaltenia keeps FileText.
                AppGlobals.officeGlobals.SetLabelText(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                AppGlobals.officeGlobals.SetSuperTip(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);

                AppGlobals.officeGlobals.SetLabelText(GalteniaCTX, AppGlobals.officeGlobals.DisplayValues.TitleText);

                defaultInternalBrowser = AppGlobals.officeGlobals.DisplayValues.DefaultInternalBrowser;

                AppGlobals.officeGlobals.AllowAllDocumentDownloads = AppGlobals.officeGlobals.DisplayValues.AllowAllDocumentDownloads;

                AppGlobals.officeGlobals.SkipTaxonomySubmission = AppGlobals.officeGlobals.DisplayValues.SkipTaxonomySubmission;
                // RibbonSetup reads HideHomeTab each time it runs, so gpHome follows the value
                // present when RibbonSetup is next called.
                AppGlobals.officeGlobals.HideHomeTab = AppGlobals.officeGlobals.DisplayValues.HideHomeTab;
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoaddisplayValues " + ex.Message, ex.StackTrace, "OutlookRibbon.LoadDisplayValues", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }






        /// <summary>
        /// Hides the main tab and the login group, then runs RibbonSetup through the
        /// Globals.Ribbons instance; if authentication fails, RibbonSetup calls Logout, which shows
        /// the login group again.
        /// </summary>
        public void StartupMethod()
        {
            try
            {
                AppGlobals.officeGlobals.AppLogout = new System.EventHandler(Logout);
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(grpLogin, false);
                Globals.Ribbons.OutlookRibbon.RibbonSetup();
            }
            catch (Exception ex)
            {
            	AppGlobals.officeGlobals.Logger("Error ribbon " +ex.Message, ex.StackTrace, "OutlookRibbon.StartupMethod", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Sets the logged-out layout: only the login group and button stay visible. Sender and
        /// args are unused, which is why RibbonSetup can pass nulls, and any exception is
        /// discarded.
        /// </summary>
        public void Logout(object sender, EventArgs args)
        {
            try
            {
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);          
                AppGlobals.officeGlobals.SetVisible(grpLogin, true);
                AppGlobals.officeGlobals.SetVisible(btnLogin, true);
                AppGlobals.officeGlobals.SetVisible(gpHome, false);
                AppGlobals.officeGlobals.SetVisible(group1, false);
                AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlSubmitGaltenia, false);
                AppGlobals.officeGlobals.SetVisible(mnuLists, false);
            }catch
            {}
        }

        /// <summary>
        /// The visibility changes run on the calling thread before the background load starts, so
        /// the tab appears at once while FullRibbonLoad fills it in.
        /// </summary>
        public void RibbonSetup()
        {
            try
            {
                
                // When authentication fails, the method switches to the logged-out layout and
                // returns without starting the background thread.
                if(!AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Outlook))
                {
                    Logout(null, null);
                    return;
                }

                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, true);
                AppGlobals.officeGlobals.SetVisible(gpHome, !AppGlobals.officeGlobals.HideHomeTab);
                AppGlobals.officeGlobals.SetVisible(group1, true);

                // Once logged in, the login button is hidden, but grpLogin keeps whatever
                // visibility it already had.
                AppGlobals.officeGlobals.SetVisible(btnLogin, false);
                // The new thread lets RibbonSetup return without waiting for FullRibbonLoad. The
                // lock on thisLockAll makes loads from repeated calls run one after another
                // instead of overlapping.
                new Thread(() => {

                    // The outer catch cannot see exceptions raised on the new thread, so this
                    // inner try logs them; an unhandled exception on a .NET thread would end the
                    // process.
                    try
                    {
                        lock (thisLockAll)
                        {
                            FullRibbonLoad();
                        }
                    }
                    catch (Exception e)
                    {
                        AppGlobals.officeGlobals.Logger("Error RibbonSetup " + e.Message, e.StackTrace, "OutlookRibbon.RibbonSetup", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                    }

                }).Start();

            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error RibbonSetup " + ex.Message, ex.StackTrace, "OutlookRibbon.RibbonSetup", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                // Any setup failure leaves the ribbon in the logged-out layout, so the user can
                // try to log in again.
                Logout(null, null);
            }

        }

        /// <summary>
        /// Hides the main tab, the login group and both content groups, and shows only the
        /// not-enabled group, so the user sees neither content nor a login option.
        /// </summary>
        private void AbortLoadNoAccess()
        {
            try {

                AppGlobals.officeGlobals.SetVisible(grpLogin, false);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(group1, false);
                AppGlobals.officeGlobals.SetVisible(gpHome, false);
                AppGlobals.officeGlobals.SetVisible(grpNotEnabled, true);

            } catch (Exception e) {
                AppGlobals.officeGlobals.Logger(e.Message, e.StackTrace, "OutlookRibbon.AbortLoadNoAccess", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }

        }

        
    }
}
