/*
 * Holds the shared enums, the label-and-settings class, and the event delegate types nested in
 * OfficeGlobals. DisplayValuesClass starts from hard-coded field initializers. Its constructor
 * then builds an XmlDocument, either from a DataRoomInformation2's OfficeIntegrationXML or from an
 * empty DisplayValues root. Each field is then reassigned through OfficeGlobals helpers, with the
 * field's initializer value passed in as the default. Boolean and string settings go through the
 * OrNullToDefault conversions. ExecuteCommandWordOpen gets one further processing step. Any
 * exception is logged as a critical error and does not escape the constructor.
 */
using System;
using System.IO;
using System.Xml;
using System.Web.Security;
using System.Web;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;
using PrileNex;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Web.Services;
using System.Diagnostics;
using Microsoft.CSharp.RuntimeBinder;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        #region Enums

        /// <summary>
        /// Office host kinds; no explicit values, so they run 0 (Word) through 4 (Worksite), and
        /// reordering them changes any stored or compared integer.
        /// </summary>
        public enum OfficeAppType
        {
            Word,
            Outlook,
            Powerpoint,
            Excel,
            Worksite
        }

        /// <summary>
        /// Severity passed as the last argument to Logger, as in the constructor's catch block;
        /// implicit values run 0 (MinorError) to 3 (AccessError).
        /// </summary>
        public enum ErrorType 
        {
            MinorError,
            AuthenticationError,
            CriticalError,
            AccessError
        }

        /// <summary>
        /// Open is pinned to 1, so Save takes 2 by implicit increment and no member has the value
        /// 0; the trailing comma after Save is legal C#.
        /// </summary>
        public enum SearchURLMode
        {
            Open = 1,
            Save,
        }

        #endregion

        #region Classes

        /// <summary>
        /// Menu captions, tooltips and feature switches for the add-in UI; every field is public
        /// and mutable, so callers can read or overwrite any value after construction.
        /// </summary>
        public class DisplayValuesClass
        {
            public string AddExistingText = "Add to...";
            public string AddExistingTooltip = "Add to...";
            public string BrowseText = "Browse";
            public string BrowseTooltip = "Browse";
            public string CommentsText = "Comment";
            public string CommentsTooltip = "Add a Comment";
            public string DraftingNoteText = "Open Drafting Note";
            public string EasyCompleteText = "EasyComplete";
            public string EasyCompleteTooltip = "Create a new item from the questionnaires.";
            public string FileText = "File";
            public string FileAsText = "File As";
            public string FileOnlyText = "File";
            public string LinkMenuLabel = "Links";
            public string ListsText = "Lists";
            public string ListsTooltip = "Lists";
            public string LoadingText = "Loading...";
            public string LoginText = "Login";
            public string LoginTooltip = "Log in to Galtenia for Office";
            public string OptionsText = "Options";
            public string OptionsTooltip = "Options";
            public string ProfileText = "Profile";
            public string ProfileTooltip = "Profile";
            public string RefreshText = "Refresh";
            public string RefreshTooltip = "Refresh";
            public string SaveText = "Save";
            public string SaveTooltip = "Save";
            public string SaveAsText = "Save As";
            public string SaveAsTooltip = "Save As";
            public string SearchText = "Search";
            public string SearchTooltip = "Search";
            public string SendAndFileText = "Send and File";
            public string SendAndShareText = "Send and Share";
            public string SignMyselfText = "Sign as myself";
            public string SignRequestText = "Request signatures";
            public string SignRouteText = "Email for signing";
            public string SiteText = "Site";
            public string SubmitText = "Submit";
            public string SubmitTooltip = "Submit to Galtenia";
            /// <summary>
            /// The {0} placeholder is meant for string.Format by a caller, so any replacement text
            /// supplied through the XML should keep exactly one such slot.
            /// </summary>
            public string SwitchInstanceText = "Current Galtenia instance does not match {0} for current document, do you want to switch instance?";
            public string TitleText = "Galtenia for Office";
            public string TitleTextMenuBar = "Galtenia";
            public string ValidateText = "Validate Document";
            public string ValidateTooltip = "Validate Document";

            /// <summary>
            /// These flags keep their initializer values whenever the constructor fails before
            /// reaching their assignments.
            /// </summary>
            public bool AllowAllDocumentDownloads = true;
            public bool DefaultInternalBrowser = false;
            public bool EnableCommentsButton = false;
            public bool HideHomeTab = false;
            public bool SkipTaxonomySubmission = false;
            public bool PreserveBrowserSubmission = false;
            public bool SystemSupportsRouting = false;
            public bool UseAutoSign = false;
            public bool UseAutoSignMyself = false;

            /// <summary>
            /// Read from the same XML as the UI flags, through GetXmlSetting with a "false"
            /// default.
            /// </summary>
            public bool IsDevInstance = false;
            public bool IsPilotInstance = false;

            /// <summary>
            /// Empty-string defaults; DomainAliases and ExecuteCommandWordOpen are reassigned near
            /// the end of the constructor, and WhiteList at the end of the TryGetDisplayValue
            /// group.
            /// </summary>
            public string DomainAliases = "";
            public string ExecuteCommandWordOpen = "";
            public string WhiteList = "";

            /// <summary>
            /// dataRoomInformation is typed object and cast inside the try with "as". A value that
            /// is not a DataRoomInformation2 therefore yields null, and reading
            /// OfficeIntegrationXML from it throws. That exception lands in the catch, so every
            /// field keeps its initializer value.
            /// </summary>
            public DisplayValuesClass(OfficeGlobals oGlobals, object dataRoomInformation = null)
            {
                try
                {
                    // A fresh document per instance; nothing is cached between constructions.
                    XmlDocument xml = new XmlDocument();
                    if (dataRoomInformation != null)
                    {
                        // LoadXml throws on null or malformed XML, which also sends control to the
                        // catch with all fields unchanged.
                        xml.LoadXml((dataRoomInformation as DataRoomInformation2).OfficeIntegrationXML);
                    }
                    else
                    {
                        // An empty root gives the lookups below a valid document to query even
                        // when no data room information is supplied.
                        xml.LoadXml("<?xml version=\"1.0\" ?><DisplayValues></DisplayValues>");
                    }

                    // Each call passes the field's own initializer value as the default argument,
                    // so the order of these lines does not matter. The XML key matches the field
                    // name in every line of this group.
                    this.AddExistingText = oGlobals.TryGetDisplayValue(xml, "AddExistingText", this.AddExistingText);
                    this.AddExistingTooltip = oGlobals.TryGetDisplayValue(xml, "AddExistingTooltip", this.AddExistingTooltip);
                    this.BrowseText = oGlobals.TryGetDisplayValue(xml, "BrowseText", this.BrowseText);
                    this.BrowseTooltip = oGlobals.TryGetDisplayValue(xml, "BrowseTooltip", this.BrowseTooltip);
                    this.CommentsText = oGlobals.TryGetDisplayValue(xml, "CommentsText", this.CommentsText);
                    this.CommentsTooltip = oGlobals.TryGetDisplayValue(xml, "CommentsTooltip", this.CommentsTooltip);
                    this.DraftingNoteText = oGlobals.TryGetDisplayValue(xml, "DraftingNoteText", this.DraftingNoteText);
                    this.EasyCompleteText = oGlobals.TryGetDisplayValue(xml, "EasyCompleteText", this.EasyCompleteText);
                    this.EasyCompleteTooltip = oGlobals.TryGetDisplayValue(xml, "EasyCompleteTooltip", this.EasyCompleteTooltip);
                    this.FileText = oGlobals.TryGetDisplayValue(xml, "FileText", this.FileText);
                    this.FileAsText = oGlobals.TryGetDisplayValue(xml, "FileAsText", this.FileAsText);
                    this.FileOnlyText = oGlobals.TryGetDisplayValue(xml, "FileOnlyText", this.FileOnlyText);
                    this.LinkMenuLabel = oGlobals.TryGetDisplayValue(xml, "LinkMenuLabel", this.LinkMenuLabel);
                    this.ListsText = oGlobals.TryGetDisplayValue(xml, "ListsText", this.ListsText);
                    this.ListsTooltip = oGlobals.TryGetDisplayValue(xml, "ListsTooltip", this.ListsTooltip);
                    this.LoadingText = oGlobals.TryGetDisplayValue(xml, "LoadingText", this.LoadingText);
                    this.LoginText = oGlobals.TryGetDisplayValue(xml, "LoginText", this.LoginText);
                    this.LoginTooltip = oGlobals.TryGetDisplayValue(xml, "LoginTooltip", this.LoginTooltip);
                    this.OptionsText = oGlobals.TryGetDisplayValue(xml, "OptionsText", this.OptionsText);
                    this.OptionsTooltip = oGlobals.TryGetDisplayValue(xml, "OptionsTooltip", this.OptionsTooltip);
                    this.ProfileText = oGlobals.TryGetDisplayValue(xml, "ProfileText", this.ProfileText);
                    this.ProfileTooltip = oGlobals.TryGetDisplayValue(xml, "ProfileTooltip", this.ProfileTooltip);
                    this.RefreshText = oGlobals.TryGetDisplayValue(xml, "RefreshText", this.RefreshText);
                    this.RefreshTooltip = oGlobals.TryGetDisplayValue(xml, "RefreshTooltip", this.RefreshTooltip);
                    this.SaveText = oGlobals.TryGetDisplayValue(xml, "SaveText", this.SaveText);
                    this.SaveTooltip = oGlobals.TryGetDisplayValue(xml, "SaveTooltip", this.SaveTooltip);
                    this.SaveAsText = oGlobals.TryGetDisplayValue(xml, "SaveAsText", this.SaveAsText);
                    this.SaveAsTooltip = oGlobals.TryGetDisplayValue(xml, "SaveAsTooltip", this.SaveAsTooltip);
                    this.SearchText = oGlobals.TryGetDisplayValue(xml, "SearchText", this.SearchText);
                    this.SearchTooltip = oGlobals.TryGetDisplayValue(xml, "SearchTooltip", this.SearchTooltip);
                    this.SendAndFileText = oGlobals.TryGetDisplayValue(xml, "SendAndFileText", this.SendAndFileText);
                    this.SendAndShareText = oGlobals.TryGetDisplayValue(xml, "SendAndShareText", this.SendAndShareText);
                    this.SignMyselfText = oGlobals.TryGetDisplayValue(xml, "SignMyselfText", this.SignMyselfText);
                    this.SignRequestText = oGlobals.TryGetDisplayValue(xml, "SignRequestText", this.SignRequestText);
                    this.SignRouteText = oGlobals.TryGetDisplayValue(xml, "SignRouteText", this.SignRouteText);
                    this.SiteText = oGlobals.TryGetDisplayValue(xml, "SiteText", this.SiteText);
                    this.SubmitText = oGlobals.TryGetDisplayValue(xml, "SubmitText", this.SubmitText);
                    this.SubmitTooltip = oGlobals.TryGetDisplayValue(xml, "SubmitTooltip", this.SubmitTooltip);
                    this.SwitchInstanceText = oGlobals.TryGetDisplayValue(xml, "SwitchInstanceText", this.SwitchInstanceText);
                    this.TitleText = oGlobals.TryGetDisplayValue(xml, "TitleText", this.TitleText);
                    this.TitleTextMenuBar = oGlobals.TryGetDisplayValue(xml, "TitleTextMenuBar", this.TitleTextMenuBar);
                    this.ValidateText = oGlobals.TryGetDisplayValue(xml, "ValidateText", this.ValidateText);
                    this.ValidateTooltip = oGlobals.TryGetDisplayValue(xml, "ValidateTooltip", this.ValidateTooltip);
                    // WhiteList is a string setting but uses TryGetDisplayValue like the captions,
                    // not GetXmlSetting like the other settings below.
                    this.WhiteList = oGlobals.TryGetDisplayValue(xml, "WhiteList", this.WhiteList);
                    
                    // Here the XML key differs from the field name: "AllDocumentsMode" drives
                    // AllowAllDocumentDownloads. Both the lookup default and the conversion
                    // default are true, so it is the only flag in this group that defaults on.
                    this.AllowAllDocumentDownloads = oGlobals.GetXmlSetting(xml, "AllDocumentsMode", "true").ToBooleanOrNullToDefault(true);
                    // The XML key "EnableExplorer" maps to DefaultInternalBrowser; the other flags
                    // in this group use their field name as key.
                    this.DefaultInternalBrowser = oGlobals.GetXmlSetting(xml, "EnableExplorer", "false").ToBooleanOrNullToDefault(false);
                    this.EnableCommentsButton = oGlobals.GetXmlSetting(xml, "EnableCommentsButton", "false").ToBooleanOrNullToDefault(false);
                    this.HideHomeTab = oGlobals.GetXmlSetting(xml, "HideHomeTab", "false").ToBooleanOrNullToDefault(false);
                    this.SkipTaxonomySubmission = oGlobals.GetXmlSetting(xml, "SkipTaxonomySubmission", "false").ToBooleanOrNullToDefault(false);
                    this.SystemSupportsRouting = oGlobals.GetXmlSetting(xml, "SystemSupportsRouting", "false").ToBooleanOrNullToDefault(false);
                    this.UseAutoSign = oGlobals.GetXmlSetting(xml, "UseAutoSign", "false").ToBooleanOrNullToDefault(false);
                    this.UseAutoSignMyself = oGlobals.GetXmlSetting(xml, "UseAutoSignMyself", "false").ToBooleanOrNullToDefault(false);
                    // PreserveBrowserSubmission is assigned after the routing and signing flags
                    // even though its field is declared before them; the order has no effect
                    // because each line is independent.
                    this.PreserveBrowserSubmission = oGlobals.GetXmlSetting(xml, "PreserveBrowserSubmission", "false").ToBooleanOrNullToDefault(false);
                    this.IsDevInstance = oGlobals.GetXmlSetting(xml, "IsDevInstance", "false").ToBooleanOrNullToDefault(false);
                    this.IsPilotInstance = oGlobals.GetXmlSetting(xml, "IsPilotInstance", "false").ToBooleanOrNullToDefault(false);
                    
                    // GetXmlSetting receives "" as its default and ToStringOrNullToDefault("") is
                    // applied on top, so the field is given an empty-string fallback both for the
                    // lookup and for a null result.
                    this.DomainAliases = oGlobals.GetXmlSetting(xml, "DomainAliases", "").ToStringOrNullToDefault("");
                    this.ExecuteCommandWordOpen = oGlobals.GetXmlSetting(xml, "ExecuteCommandWordOpen", "").ToStringOrNullToDefault("");
                    // This must follow the raw read on the previous line, because
                    // ProcessExecuteWordOpen takes that raw value and its result replaces it in
                    // the same field.
                    this.ExecuteCommandWordOpen = OfficeGlobals.ProcessExecuteWordOpen(oGlobals, this.ExecuteCommandWordOpen);
                }
                catch (Exception ex)
                {
                    // No rethrow, so construction always completes. Fields assigned before the
                    // failing line keep their XML values and later ones keep their initializer
                    // values. The boolean arguments to Logger are passed positionally and their
                    // meaning is defined by Logger.
                    oGlobals.Logger("Error OfficeGlobals.LoadDisplayValues " + ex.Message, ex.StackTrace, "OfficeGlobals.DisplayValuesClass", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                }
            }
        }

        #endregion

        #region Delegates

        public delegate void ActivateWindowEventHandler(object sender, ActivateWindowEventArgs e);

        public delegate void ButtonVisibilityEventHandler(object sender, ButtonVisibilityEventArgs e);

        public delegate void LoadDraftingNoteHandler(object sender, LoadDraftingNoteEventArgs e);

        public delegate void LoadTBEventHandler(object sender, LoadTBEventArgs e);

        #endregion
    }
}
