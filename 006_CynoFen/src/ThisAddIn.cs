/*
 * Runs the PowerPoint add-in through its lifecycle. The constructor stores the factory in Globals;
 * Initialize then fetches the host Application and builds the task pane and smart tag collections
 * from that factory; FinishInitialization wires Startup and Shutdown before start-up is raised.
 * Start-up hooks the window-activate and presentation-close events and then rebuilds any queued
 * drafting notes. Each activation refreshes the ribbon and note for that presentation, and each
 * close tears down panes and ribbon state. Application, CustomTaskPanes and the static
 * AllowActivateWindow gate are shared with the ribbon and TaskPaneController.
 */
using System;
using SydeNia;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace CynoFen
{
    /// <summary>
    /// The PowerPoint add-in itself. At start-up it signs in (AddinLoad) and loads the ribbon
    /// (FullRibbonLoad); when a presentation window activates it loads the ribbon buttons and the
    /// drafting note for that presentation; when one closes it hides its panes; at shutdown it
    /// closes the session (CloseAddin).
    /// </summary>
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : global::Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// The PowerPoint host, assigned in Initialize. ThisAddIn_Startup and
        /// ActivePresentationOrNull treat a null value as having no host.
        /// </summary>
        internal PowerPoint.Application Application;

        /// <summary>
        /// Every custom pane the add-in shows lives in this collection, and TaskPaneController
        /// searches it by control type and window. It is created in InitializeControls and disposed
        /// in OnShutdown.
        /// </summary>
        internal global::Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        /// <summary>
        /// Created and disposed alongside CustomTaskPanes; nothing else in this class reads it.
        /// </summary>
        internal global::Microsoft.Office.Tools.SmartTagCollection VstoSmartTags;

        /// <summary>
        /// A static gate checked at the top of ThisAddIn_WindowActivate; the ribbon sets it through
        /// OfficeGlobals.SetActivateWindow while the suite opens presentations itself.
        /// </summary>
        public static bool AllowActivateWindow = true;

        #region Addin functions
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            AppGlobals.officeGlobals.Logger("ThisAddin_Startup", "", "ThisAddIn.ThisAddIn_Startup");
            try
            {
                // The events are hooked only when the host Application was obtained. Without it
                // the add-in still signs in and loads the ribbon, but no activate or close handler
                // is attached.
                if (Application != null)
                {
                    Application.WindowActivate += new PowerPoint.EApplication_WindowActivateEventHandler(ThisAddIn_WindowActivate);
                    Application.PresentationClose += new PowerPoint.EApplication_PresentationCloseEventHandler(ThisAddIn_PresentationClose);
                }

                // Runs before the replay below, so sign-in and the ribbon load have happened
                // before the queued notes are rebuilt.
                StartUpProcedure(ActivePresentationOrNull());

                // Notes that could not be opened before the add-in had started are opened now,
                // once.
                if (Globals.Ribbons.CynoFenRibbon.FailedNotesToOpen.Count > 0)
                {
                    // Each queued note is built directly with CreateDraftingNoteControl, skipping
                    // the TaskPaneOpen check. If one of them throws, the loop stops, the list is
                    // not cleared, and the outer catch logs the error.
                    foreach (DraftingNotesObject drafting in Globals.Ribbons.CynoFenRibbon.FailedNotesToOpen)
                    {
                        TaskPaneController.CreateDraftingNoteControl(drafting.Contents, drafting.DocInfo, this);
                    }
                    Globals.Ribbons.CynoFenRibbon.FailedNotesToOpen.Clear();
                }
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("ThisAddin_Startup : " + er.Message, er.StackTrace, "ThisAddIn.ThisAddIn_Startup", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Signs in with the machine's settings, then loads the ribbon on its own thread. With no
        /// presentation open the ribbon loads in no-presentation mode (save and submit hidden).
        /// </summary>
        private void StartUpProcedure(PowerPoint.Presentation presentation)
        {
            AppGlobals.officeGlobals.Logger("StartUpProcedure", "", "ThisAddIn.StartUpProcedure");
            try
            {
                // AddinLoad runs first, and the presentation's properties are read only after it
                // returns. An exception from either step is logged as critical and does not stop
                // start-up.
                AppGlobals.officeGlobals.AddinLoad(OfficeGlobals.OfficeAppType.Powerpoint, Application);

                // With no presentation both IDs are empty strings; the ?? below also turns a null
                // property value into an empty string.
                string ewsid = presentation != null ? AppGlobals.officeGlobals.ExtractProperties("EWSID", presentation) : "";
                string adminCoGuid = presentation != null ? AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", presentation) : "";
                Globals.Ribbons.CynoFenRibbon.FullRibbonLoad(Environment.StackTrace, true, ewsid ?? "", adminCoGuid ?? "", presentation == null);
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("StartupProcedure : " + er.Message, er.StackTrace, "ThisAddIn.StartUpProcedure", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>The active presentation, or null when none is open.</summary>
        private PowerPoint.Presentation ActivePresentationOrNull()
        {
            try
            {
                // PowerPoint's ActivePresentation throws when no presentation window is open, and
                // the catch turns that into null.
                return Application == null ? null : Application.ActivePresentation;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A presentation's window came to the front: the ribbon buttons follow that presentation
        /// (its site, its server ID) and its drafting note opens.
        /// </summary>
        public void ThisAddIn_WindowActivate(PowerPoint.Presentation Pres, PowerPoint.DocumentWindow Wn)
        {
            // Every activation is logged together with the gate's value, even when the gate then
            // stops it.
            AppGlobals.officeGlobals.Logger("WindowActivate : " + AllowActivateWindow.ToString(), "", "ThisAddIn.ThisAddIn_WindowActivate");
            if (!AllowActivateWindow)
            {
                return;
            }
            try
            {
                // CompanyID, EWSID and AdminCoGUID are read from Pres, the presentation whose
                // window activated, not from ActivePresentation.
                string existingCompanyID = AppGlobals.officeGlobals.ExtractProperties("CompanyID", Pres);
                string DocIDSetting = AppGlobals.officeGlobals.ExtractProperties("EWSID", Pres);
                string extractedAdmincoGuid = AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", Pres);

                // Ribbon buttons load before the note, and the note honours DraftingNoteHide
                // because checkforHideProperty is true. LoadDraftingNote catches its own errors,
                // so only ribbon failures reach the catch below.
                Globals.Ribbons.CynoFenRibbon.LoadRibbonButtons(Environment.StackTrace, existingCompanyID, DocIDSetting, extractedAdmincoGuid);
                AppGlobals.LoadDraftingNote(Pres, true);
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("Error Loading:" + er.Message, er.StackTrace, "ThisAddIn.ThisAddIn_WindowActivate", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// A presentation is closing: the note and browse panes are hidden, its browse pane is
        /// forgotten, and with the last presentation gone save and profile are hidden.
        /// </summary>
        private void ThisAddIn_PresentationClose(PowerPoint.Presentation Pres)
        {
            try
            {
                // Only a visible note pane on one of Pres's windows leads to CloseTaskPane, which
                // then removes the first note pane found in the collection.
                if (TaskPaneController.TaskPaneOpen(Pres))
                {
                    TaskPaneController.CloseTaskPane();
                }

                // Every tree view pane is closed here, not only those of Pres.
                Globals.Ribbons.CynoFenRibbon.CloseAllTreeViewPanels(false);

                // The count still includes the presentation being closed.
                if (!(Application.Presentations.Count > 1))
                {
                    // Example: closing the only open presentation gives a Count of 1, so profile
                    // and save are turned off; with two presentations open the Count is 2 and both
                    // stay on.
                    Globals.Ribbons.CynoFenRibbon.DisableProfile();
                    Globals.Ribbons.CynoFenRibbon.DisableSave();
                }

                // TreeViewPanels is keyed by the presentation's full path, and the entry is
                // dropped only after the panes above have been closed.
                string key = Pres.FullName;
                if (Globals.Ribbons.CynoFenRibbon.TreeViewPanels.ContainsKey(key))
                {
                    Globals.Ribbons.CynoFenRibbon.TreeViewPanels.Remove(key);
                }
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("Error Closing:" + er.Message, er.StackTrace, "ThisAddIn.ThisAddIn_PresentationClose", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            // Exceptions are swallowed so PowerPoint's shutdown is never interrupted.
            try
            {
                AppGlobals.officeGlobals.CloseAddin();
            }
            catch
            {
            }
        }
        #endregion

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            // FinishInitialization calls this just before OnStartup, so ThisAddIn_Startup runs
            // after Initialize has set Application and CustomTaskPanes.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(global::Microsoft.Office.Tools.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            // Globals.Factory accepts a single assignment and InitializeControls reads it, so this
            // assignment must happen before Initialize runs.
            global::CynoFen.Globals.Factory = factory;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            // Application is fetched before Globals.ThisAddIn is published and before the pane
            // collections are built.
            this.Application = base.GetHostItem<PowerPoint.Application>(typeof(PowerPoint.Application), "Application");
            // Globals.ThisAddIn also accepts a single assignment, so a second ThisAddIn
            // initialized in the same process would throw here.
            Globals.ThisAddIn = this;
            global::System.Windows.Forms.Application.EnableVisualStyles();
            // Cached data is loaded first, then the pane and smart tag collections are created,
            // then components and data are initialized; the last two methods are empty here.
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings()
        {
            // BeginInit and EndInit bracket BindToData, which is empty, for the add-in itself and
            // both of its collections.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData()
        {
            // Without a data host there is no cached data to load; with one, cached data is filled
            // only when its cache is initialized.
            if ((this.DataHost == null))
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
            this.VstoSmartTags.BeginInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization()
        {
            // The collections end their initialization in the reverse of the order in which they
            // began it.
            this.VstoSmartTags.EndInit();
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls()
        {
            // Both collections are created from Globals.Factory, which the constructor set.
            this.CustomTaskPanes = global::CynoFen.Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            this.VstoSmartTags = global::CynoFen.Globals.Factory.CreateSmartTagCollection(null, null, "VstoSmartTags", "VstoSmartTags", this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            // The collections are disposed before base.OnShutdown, in the reverse of the order in
            // which they were created.
            this.VstoSmartTags.Dispose();
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
        #endregion
    }
}
