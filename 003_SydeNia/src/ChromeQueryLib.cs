/*
 * Appends query parameters to a URL under the configured web root, asking for a formatted view and
 * an open or save mode, and reports through an out flag whether it changed so the caller can
 * navigate again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using EO.WebBrowser;
using PrileNex;
namespace SydeNia
{
    class ChromeQueryLib
    {
        public static string GetFileName(Uri url)
        {
            return Path.GetFileNameWithoutExtension(url.AbsolutePath);
        }

        /// <summary>
        /// NewNavigate becomes true only when something is appended; each append needs the URL to
        /// start with GalteniaCTX_WebRoot (ignoring case) and the parameter to be absent, so a URL
        /// already carrying it returns unchanged.
        /// </summary>
        public static string ModifyCTXUrl(OfficeGlobals officeGlobals, DialogAction action, string URL, out bool NewNavigate)
        {
            string ctxoMode = "";
            NewNavigate = false;
            if (action == DialogAction.SearchOpen)
            {
                ctxoMode = "&ctxomode=open";
            }
            else if (action == DialogAction.SearchSave)
            {
                ctxoMode = "&ctxomode=save";
            }

            if (!officeGlobals.ServerVersionChecker("1.20.0306"))
            {
                if (!GalteniaExtensions.Contains(URL, "ctxoformat=true", CompareOptions.IgnoreCase) && URL.StartsWith(officeGlobals.GalteniaCTX_WebRoot, StringComparison.CurrentCultureIgnoreCase))
                {
                    URL = URL + (URL.Contains("?") ? "&" : "?") + "ctxoformat=true"; NewNavigate = true;
                }
            }

            if (!GalteniaExtensions.Contains(URL, ctxoMode, CompareOptions.IgnoreCase) && URL.StartsWith(officeGlobals.GalteniaCTX_WebRoot, StringComparison.CurrentCultureIgnoreCase))
            {
                URL = URL + (URL.Contains("?") ? "&" : "?") + ctxoMode; NewNavigate = true;
            }

            return URL;
        }
    }
}
