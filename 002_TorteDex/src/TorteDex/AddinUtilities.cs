/*
 * Exposes two add-in operations to COM callers, and both pass the same gates. The session must be
 * authenticated with a non-empty email, and then ValidateAPI must accept the app key and secret
 * for a named permission. Every failed check, lookup or open throws an exception instead of
 * returning a status.
 */
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using EO.WebBrowser;
using GalteniaCTXDataService = SydeNia.GalteniaCTXDataService;
using SydeNia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// No class interface is generated, so COM clients reach these methods through IAddinUtilities.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AddinUtilities : IAddinUtilities
    {
        public void InternalBrowser(string AppKey, string AppSecret, string URL)
        {

            if (!AppGlobals.officeGlobals.AuthenticationPassed || AppGlobals.officeGlobals.GalteniaBPM_Email.ToStringOrNullToDefault("") == "")
            {
                throw new Exception("Must have passed authentication");
            }

            if (!AppGlobals.officeGlobals.ValidateAPI(AppKey, AppSecret, "OfficeAPIInternalBrowser"))
            {
                throw new Exception("App not registered correctly or no access to OfficeAPIInternalBrowser");
            }

            // Accepts only URLs that begin with the configured web root followed by the claim page
            // path; ToLower on both sides makes the comparison case-insensitive.
            if (URL.ToLower().StartsWith(AppGlobals.officeGlobals.GalteniaCTX_WebRoot.ToLower() + "/editclaimtabbed.aspx"))
            {
                AppGlobals.officeGlobals.CTXConnection(URL, DialogAction.Default, null, new List<string>(), false,true);
            }
            else
            {
                throw new Exception("Invalid URL Only InputForm Supported!");
            }
        }


        public void OpenDocument(string AppKey, string AppSecret, int DocumentID)
        {

            if (!AppGlobals.officeGlobals.AuthenticationPassed || AppGlobals.officeGlobals.GalteniaBPM_Email.ToStringOrNullToDefault("") == "")
            {
                throw new Exception("Must have passed authentication");
            }
            if (!AppGlobals.officeGlobals.ValidateAPI(AppKey, AppSecret, "OfficeAPIOpenDocument"))
            {
                throw new Exception("App not registered correctly or no access to OfficeAPIOpenDocument");
            }

            // Fetches the document's details by ID, and a null result stops the call here.
            GalteniaCTXDataService.SupportingDocumentInformation docInfo = AppGlobals.officeGlobals.GetDocumentDetails(DocumentID);
            if (docInfo == null) throw new Exception("docInfo is null!");

            string ErrorString = "";

            // The error text filled in by OpenDocument is appended to the exception message.
            if (!AppGlobals.officeGlobals.OpenDocument(docInfo, out ErrorString, true))
            {
                throw new Exception("OpenDocument Error " + ErrorString);
            }
           

        }
    }
}
