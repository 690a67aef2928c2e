/*
 * Part of the Word ribbon class that decides which signature buttons to show from the user's
 * signing permission and routing settings. It also fills the "add my signature" drop-downs with
 * the current user plus any signature delegations. Several public handlers take events raised
 * through the shared globals object and pass their arguments on to the ribbon's own overloads.
 * Static helpers read document properties, with a null document giving an empty string. Another
 * helper finds the document being worked on: it prefers a Protected View window, falls back to the
 * active document, and gives null if both fail.
 */
namespace TorteDex
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using System.Windows.Interop;
    using System.Xaml;
    using Microsoft.Office.Interop.Word;
    using Microsoft.Office.Tools.Ribbon;
    using Office = Microsoft.Office.Core;
    using System.Xml.Xsl;
    using EO.WebBrowser;
    using WebBrw = EO.WebBrowser.WebView;
    using SydeNia;
    using System.Xml.Serialization;

    public partial class wordRibbon : RibbonBase
    {
        /// <summary>
        /// The containsAutoSignFields flag only affects whether the sign-route button is shown; the
        /// other buttons depend on settings and permission alone.
        /// </summary>
        private void LoadSignatures(bool containsAutoSignFields)
        {
            var hasPermission = AppGlobals.officeGlobals.CheckUserPermission("AllowSigning", false);

            // Signing for others needs all three: routing support, the autosign setting and the
            // AllowSigning permission; signing for oneself skips the routing check.
            var allowAutosign = (SystemSupportsRouting && UseAutoSign) && hasPermission;
            var allowAutosignMyself = UseAutoSignMyself && hasPermission;

            AppGlobals.officeGlobals.SetVisible(btnAddSignatureField, allowAutosign);
            AppGlobals.officeGlobals.SetVisible(btnTabAddSignature, allowAutosign);
            AppGlobals.officeGlobals.SetVisible(btnTabSignRoute, allowAutosign && containsAutoSignFields);

            AppGlobals.officeGlobals.SetVisible(btnEditSignature, allowAutosignMyself);
            AppGlobals.officeGlobals.SetVisible(btnTabEditSignature, allowAutosignMyself);

            var delegatedSignatures = AppGlobals.officeGlobals.GetSignatureDelegations();
            // At each ribbon location either the plain button or the drop-down is shown, never
            // both. For example, Count 0 shows btnAddMySig, while Count 2 shows ddlAddMySig with
            // three entries.
            AppGlobals.officeGlobals.SetVisible(btnAddMySig, (allowAutosignMyself && delegatedSignatures.Count < 1));
            AppGlobals.officeGlobals.SetVisible(btnTabAddMySig, (allowAutosignMyself && delegatedSignatures.Count < 1));
            AppGlobals.officeGlobals.SetVisible(ddlAddMySig, (allowAutosignMyself && delegatedSignatures.Count > 0));
            AppGlobals.officeGlobals.SetVisible(ddlTabAddMySig, (allowAutosignMyself && delegatedSignatures.Count > 0));

            // Both galleries are emptied before being refilled, so calling this again does not
            // stack duplicate entries.
            AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlAddMySig);
            AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabAddMySig);

            // The first entry stands for the current user; its Tag carries an e-mail value, like
            // the delegated entries below, and the label is cut to MaxRibbonString.
            var item = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
            item.Label = AppGlobals.officeGlobals.MaxString("My signature", AppGlobals.officeGlobals.MaxRibbonString);
            item.Tag = AppGlobals.officeGlobals.GalteniaBPM_Email;
            item.ScreenTip = "Add a signature for myself";
            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlAddMySig, item);
            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabAddMySig, item);

            // Each delegation adds one entry after the user's own, in the collection's order, with
            // the same item object added to both drop-downs.
            foreach (var coll in delegatedSignatures)
            {
                var item1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                item1.Label = AppGlobals.officeGlobals.MaxString(coll.DisplayName, AppGlobals.officeGlobals.MaxRibbonString);
                item1.Tag = coll.Email;
                item1.ScreenTip = "Add a signature for " + coll.DisplayName;
                AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlAddMySig, item1);
                AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabAddMySig, item1);
            }
        }

        public void LoadRibbonButtons(string DocumentID, string AdminCompanyGUID, bool RefreshApplications, string ExtractedSignStatus, bool containsAutoSign)
        {
            // The start and end log entries bracket the visibility update, so a missing "End"
            // entry marks a failure inside it.
            AppGlobals.officeGlobals.Logger("LoadRibbonButtons - " + DocumentID + " : " + AdminCompanyGUID, "", "wordRibbon.LoadRibbonButtons", false, false, false, OfficeGlobals.ErrorType.MinorError);
            this.SetButtonVisibilities(DocumentID, AdminCompanyGUID, RefreshApplications, ExtractedSignStatus,containsAutoSign);
            AppGlobals.officeGlobals.Logger("LoadRibbonButtons End", "", "wordRibbon.LoadRibbonButtons", false, false, false, OfficeGlobals.ErrorType.MinorError);
        }


        /// <summary>
        /// The event-handler form always passes false to the bool overload.
        /// </summary>
        public void RefreshLists(object sender, EventArgs args)
        {
            RefreshLists(false);
        }

        public void SetActivateWindow(object sender, OfficeGlobals.ActivateWindowEventArgs args)
        {
            ThisAddIn.AllowActivateWindow = args.Allow;
        }

        /// <summary>
        /// Unpacks the event arguments into the positional overload, which does the actual work.
        /// </summary>
        public void SetButtonVisibilities(object sender, OfficeGlobals.ButtonVisibilityEventArgs args)
        {
            this.SetButtonVisibilities(args.DocumentID, args.AdminCompanyGUID, args.RefreshApplications, args.ExtractedSignStatus, args.ContainsAutoSign);
        }

        public void LoadDraftingNote(object sender, OfficeGlobals.LoadDraftingNoteEventArgs args)
        {
            AppGlobals.LoadDraftingNote(args.CurrDoc, args.CheckforHideProperty);
        }

        public void LoadTB(object sender, OfficeGlobals.LoadTBEventArgs args)
        {
            LoadTB(args.TBEnable, args.EWSID, args.ContainsAutoSign, args.ApplicationID, args.ForceFillApps);
        }

        public void OpenTBFields(object sender, EventArgs args)
        {
            // The cached application ID is set before the fields are opened, so OpenTBFields runs
            // with it already in place.
            SetCachedTBApplicationID();
            OpenTBFields();
        }


        private static string GetAdminCompanyGUID(Microsoft.Office.Interop.Word.Document currDoc)
        {
            if (currDoc != null)
                return AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", currDoc);
            else
                return "";
        }

        private static string GetEWSID(Microsoft.Office.Interop.Word.Document currDoc)
        {
            var ewsID = "";
            if (currDoc != null)
                ewsID = AppGlobals.officeGlobals.ExtractProperties("EWSID", currDoc);
            else
                ewsID = "";
            // Whitespace-only values are turned into an empty string, so "  " comes back as "" and
            // callers only need to test for empty.
            if (string.IsNullOrWhiteSpace(ewsID))
            {
                ewsID = "";
            }
            return ewsID;

        }

        static public string StripTagsRegex(string source)
        {
            // The lazy ".*?" removes each tag on its own, so "<b>Hi</b>" becomes "Hi"; a greedy
            // pattern would remove the whole string.
            return Regex.Replace(source, "<.*?>", string.Empty);
        }
        private Microsoft.Office.Interop.Word.Document GetCurrentDocument()
        {
            try
            {
                // A document opened in Protected View is reached through its window, not through
                // ActiveDocument, so that window is checked first.
                if (Globals.ThisAddIn.Application.ActiveProtectedViewWindow != null)
                {
                    var activeDoc = Globals.ThisAddIn.Application.ActiveProtectedViewWindow.Document;
                    return activeDoc;
                }
                else
                {
                    return Globals.ThisAddIn.Application.ActiveDocument;
                }
            }
            catch
            {
                // If anything above throws, ActiveDocument is tried once more, and null is
                // returned if that also fails, for example when no document is open.
                try
                {
                    return Globals.ThisAddIn.Application.ActiveDocument;
                }
                catch
                {
                    return null;
                }
            }
        }

    }


}
