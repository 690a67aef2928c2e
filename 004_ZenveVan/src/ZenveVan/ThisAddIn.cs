using System;
using SydeNia;

namespace ZenveVan
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Outlook raises Startup once the explorer is up. The shared globals load first (settings, server,
        /// sign-in state for Outlook), then the explorer ribbon checks authentication and fills itself in the
        /// background (OutlookRibbon.StartupMethod). Errors are logged, so Outlook's start is never stopped.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            AppGlobals.officeGlobals.Logger("ThisAddin_Startup", "", "ThisAddin.ThisAddin_Startup", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            try
            {
                AppGlobals.officeGlobals.AddinLoad(OfficeGlobals.OfficeAppType.Outlook, this.Application);
                Globals.Ribbons.OutlookRibbon.StartupMethod();
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("ThisAddin_Startup : " + er.Message, er.StackTrace, "ThisAddin.ThisAddIn_Startup", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            // Exceptions are swallowed so Outlook's shutdown is never interrupted.
            try
            {
                AppGlobals.officeGlobals.CloseAddin();
            }
            catch
            {
            }
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
