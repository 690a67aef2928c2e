/*
 * Runs the Word add-in's lifecycle and per-document setup. On startup it blanks stored window size
 * and position settings, records the active document in HasLoadedWindows and runs StartUpProcedure
 * to load the shared globals and the ribbon. It then reopens any drafting notes that failed
 * earlier. If that path throws, it reruns startup in no-document mode. Word's window-activate,
 * new-document and before-close events keep HasLoadedWindows in step, so a document gets full
 * loading once and only a ribbon refresh after that. A field chooser task pane is tracked per
 * document through wordToAddIn, and generated VSTO code at the end binds the host application and
 * the task pane collection.
 */
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using Microsoft.Office.Core;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Diagnostics;
using System.Web;
using System.Threading;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;
using Bookmark = Microsoft.Office.Interop.Word.Bookmark;

namespace TorteDex
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : global::Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// Returns a reference to the Dispatcher that this object is attached to
        /// </summary>
        public System.Windows.Threading.Dispatcher Dispatcher { get { return _dispatcher; } }


        /// <summary>
        /// Reads the screen's logical pixels per inch through Win32 GetDC and GetDeviceCaps, with X
        /// horizontal and Y vertical. At the default 100% scaling both values are 96. Passing
        /// IntPtr.Zero asks for the device context of the whole screen rather than of one window.
        /// </summary>
        public static global::System.Drawing.Point SystemDpi()
        {

            System.Drawing.Point p = new System.Drawing.Point();
            IntPtr h = GetDC(IntPtr.Zero);
            p.X = GetDeviceCaps(h, LOGPIXELSX);
            p.Y = GetDeviceCaps(h, LOGPIXELSY);
            // Each GetDC has to be paired with ReleaseDC, or the screen device context is never
            // given back. The release happens before returning, so the caller gets plain numbers
            // and holds no handle.
            ReleaseDC(IntPtr.Zero, h);
            return p;

        }
        
        
        #region COM Add In API
        /// <summary>
        /// Supplies the object that COM callers reach through the add-in's COMAddIn.Object. It is
        /// created on the first request and the same instance is returned on every later one.
        /// </summary>
        protected override object RequestComAddInAutomationService()
        {
            if (api == null)
            {
                api = new AddinUtilities();
            }
            return api;
        }
        #endregion
        #region Addin functions
        // Event handlers
        public Dictionary<global::Microsoft.Office.Interop.Word.Document, bool> HasLoadedWindows = new Dictionary<global::Microsoft.Office.Interop.Word.Document, bool>();
        public bool OpenDocOnload = false;

        /// <summary>
        /// Static switch checked first in ThisAddIn_WindowActivate. While it is false, the handler
        /// logs and returns before reading any document properties, so setting it lets other code
        /// suppress activation loading.
        /// </summary>
        public static bool AllowActivateWindow = true;

        /// <summary>
        /// Set to false by ThisAddIn_NewDocument before it loads the new document's windows.
        /// </summary>
        public bool DocChangeRunOnceOnLoad = true;

        public global::Microsoft.Office.Interop.Word.Document changeDoc = null;
        List<string> switchIDS = new List<string>();

        /// <summary>
        /// StartUpProcedure calls the shared AddinLoad only while this is true. The ribbon load
        /// that follows it runs regardless.
        /// </summary>
        public static bool FirstLoad = true;

        private void ThisAddIn_Startup(object sender, System.EventArgs e) 
        {
            global::TorteDex.AppGlobals.officeGlobals.Logger("ThisAddin_Startup", "", "ThisAddin.ThisAddin_Startup",false,false,false,global::SydeNia.OfficeGlobals.ErrorType.CriticalError);

            
            // Anything thrown in this block lands in the outer catch, which reruns
            // StartUpProcedure with noDocMode true. That includes Application.ActiveDocument
            // throwing because Word started with no document open.
            try
            {
                
                // Captures the dispatcher of the thread running startup, which is Word's UI
                // thread, and exposes it through the Dispatcher property.
                _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

                // Created here, before any task pane call can index into it. It maps a document to
                // 1 while its field chooser pane is open and to 0 once the pane is closed.
                wordToAddIn = new Dictionary<Document, int>();
                #region Reset Config
                            // Clears the stored height, width, left and top values for four
                            // windows by writing empty strings. Any failure is logged and
                            // swallowed, so startup continues with whatever values remain.
                            try
                            {
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CTXWindowState", "");
                
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_AutomationWindowState", "");
                
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CTXControlHeight", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CTXControlWidth", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CTXPositionLeft", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CTXPositionTop", "");
                
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_AutomationControlHeight", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_AutomationControlWidth", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_AutomationPositionLeft", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_AutomationPositionTop", "");
                
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CommentBoxHeight", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CommentBoxWidth", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CommentBoxPositionLeft", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_CommentBoxPositionTop", "");
                                
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_PreviewHeight", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_PreviewWidth", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_PreviewPositionLeft", "");
                                AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_PreviewPositionTop", "");
                            }
                			catch (Exception hjk)
                			{
                				global::TorteDex.AppGlobals.officeGlobals.Logger("Error resetting window states. Details: " + hjk.Message, hjk.StackTrace, "ThisAddin.ThisAddin_Startup");
                			}
                #endregion


                AppGlobals.officeGlobals.Logger("HasLoadedWindows in Startup", "", "ThisAddin.ThisAddin_Startup", false, false, false, global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
                // The active document is added to HasLoadedWindows before StartUpProcedure runs. A
                // later WindowActivate for the same document then takes the light branch that only
                // refreshes ribbon buttons, instead of loading a second time.
                if (!HasLoadedWindows.ContainsKey(Application.ActiveDocument))
                {
                    if (!HasLoadedWindows.ContainsKey(Application.ActiveDocument)) HasLoadedWindows.Add(Application.ActiveDocument, true);
                    StartUpProcedure(false);
                }
                
                #region Clear Failed Notes and open them.
                // Drafting notes that could not be opened earlier are recreated as task panes now.
                // The list is cleared afterwards so the same notes are not reopened on a later
                // pass.
                if (Globals.Ribbons.wordRibbon.FailedNotesToOpen.Count > 0)
                {
                    foreach (TorteDex.DraftingNotesObject drafting in Globals.Ribbons.wordRibbon.FailedNotesToOpen)
                    {
                        TaskPaneController.CreateDraftingNoteControl(drafting.Contents,drafting.DocInfo,Globals.ThisAddIn);
                    }
                    Globals.Ribbons.wordRibbon.FailedNotesToOpen.Clear();
                }
                #endregion
            }
            catch
            {
                #region NO DOCUMENTS OPEN?
                // This fallback runs the ribbon load in no-document mode. Its own errors are
                // logged rather than rethrown, so a failure here cannot stop Word from finishing
                // the add-in load.
                try
                {
                    StartUpProcedure(true);
                }
                catch (Exception er)
                {
                    AppGlobals.officeGlobals.Logger("ThisAddin_Startup : " + er.Message, er.StackTrace, "ThisAddin.ThisAddIn_Startup", false, false, true,global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
                }
                #endregion
            }
            
            
        }
        /// <summary>
        /// Shared by add-in startup and by the first activation of each document. It initialises
        /// the shared globals while FirstLoad is true, then always performs a full ribbon load,
        /// passing the current stack trace as caller information together with noDocMode. Errors
        /// are logged and not rethrown, so callers carry on with their own steps after it.
        /// </summary>
        private static void StartUpProcedure(bool noDocMode = false)
        {
            AppGlobals.officeGlobals.Logger("StartUpProcedure", "", "ThisAddin.StartUpProcedure", false, false, false, global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
            try
            {
                
                if (FirstLoad)
                {
                    
                    AppGlobals.officeGlobals.AddinLoad(global::SydeNia.OfficeGlobals.OfficeAppType.Word, Globals.ThisAddIn.Application);
                    
                    
                }
                // This runs on every call, including after the first. Each newly activated
                // document therefore gets a fresh full ribbon load.
                Globals.Ribbons.wordRibbon.FullRibbonLoad(Environment.StackTrace, true, "", "", false, "", noDocMode);
                
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("StartupProcedure : " + er.Message, er.StackTrace, "ThisAddin.StartUpProcedure", false, false, true, global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Any exception from CloseAddin is swallowed here, so a cleanup failure never reaches Word
        /// while it is shutting down.
        /// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {

            try
            {   
                AppGlobals.officeGlobals.CloseAddin();
            }
            catch
            {
            }
        }

        private void OpenDoc(Document Doc)
        {
        }
        
        /// <summary>
        /// Per-document pane flag. CreateFieldChooserPanel sets 1 only after every step succeeds,
        /// and closeTaskPanes sets 0. In ShowAddFieldTaskPane a document with no entry reads as 0.
        /// </summary>
        Dictionary<global::Microsoft.Office.Interop.Word.Document, int> wordToAddIn;
        
        #region Create Auto Increment Control
        /// <summary>
        /// Holds only the most recently created field chooser pane. closeTaskPanes removes this one
        /// pane, whichever document is active at the time.
        /// </summary>
        global::Microsoft.Office.Tools.CustomTaskPane cTaskPane;
        /// <summary>
        /// Type.Missing stands for an omitted optional argument in COM calls.
        /// </summary>
        object missing = System.Type.Missing;
        
        /// <summary>
        /// Acts only while a field chooser form exists. It removes the pane, resets the active
        /// document's flag to 0 (ignoring failures, such as when no document is active) and clears
        /// the form reference. The null reference is what ShowAddFieldTaskPane later checks.
        /// </summary>
        public void closeTaskPanes()
        {
            if (ofrmAddField != null)
            {
                CustomTaskPanes.Remove(cTaskPane);
                try
                {
                    // The indexer adds the key or overwrites it. It throws only if ActiveDocument
                    // itself fails, and the empty catch absorbs that.
                    wordToAddIn[Application.ActiveDocument] = 0;
                }
                catch
                {

                }
                ofrmAddField = null;
            }
        }

        /// <summary>
        /// Builds the field chooser form, hosts it in a new custom task pane, sizes the pane for
        /// the screen DPI, shows it and flags the active document as having a pane. Any exception
        /// is swallowed, which leaves the flag unchanged.
        /// </summary>
        public void CreateFieldChooserPanel(int ApplicationID)
        {
            try
            {
                Application tmpApplication = Globals.ThisAddIn.Application;

                ofrmAddField = new frmFieldChooser();
                ofrmAddField.wordApplication = tmpApplication;
                ofrmAddField.ApplicationID = ApplicationID;
                ofrmAddField.Show();
                cTaskPane = CustomTaskPanes.Add(ofrmAddField, "Fields and Sections");
                // Closing the pane with its own close button makes it invisible. That fires this
                // handler, which calls closeTaskPanes so the pane is removed instead of being kept
                // hidden.
                cTaskPane.VisibleChanged += new EventHandler(frmAddField_VisibleChanged);
                ofrmAddField.Refresh();

                // Pane width follows the horizontal DPI. At 144 DPI (150%) the pane is 650 wide.
                // At exactly 120 DPI (125%) the first test fails, since it is not above 120, so
                // the pane is 500. At 96 DPI it is 275.
                if (SystemDpi().X > 120)
                {
                    //very high DPI
                    cTaskPane.Width = 650;
                }
                else if (SystemDpi().X > 96)
                {
                    // high DPI 
                    cTaskPane.Width = 500;
                }
                else {
                    //normal DPI
                    cTaskPane.Width = 275;
                }

                

                cTaskPane.Visible = true;
                ofrmAddField.Select();
                cTaskPane.Control.Select();
                // Reached only if every step above succeeded. If any step throws, the active
                // document keeps its previous flag.
                wordToAddIn[Application.ActiveDocument] = 1;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Toggles the field chooser for the active document. A flag below 1 creates the pane. A
        /// flag of 1 with the form still present only closes it, since refreshPane stays false. A
        /// flag of 1 with the form already gone runs closeTaskPanes, which does nothing, and then
        /// creates a fresh pane.
        /// </summary>
        public void ShowAddFieldTaskPane(int ApplicationID, wordRibbon Parent, object oMissing)
        {
            Document doc = null;
            try
            {
                // ActiveDocument throws when no document is open. In that case a blank document is
                // created, but only if the caller passed a non-null placeholder; otherwise doc
                // stays null.
                doc = (Document)this.Application.ActiveDocument;
            }
            catch
            {
                if (oMissing != null) doc = this.Application.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            }
            int ap = 0;
            try
            {
                // TryGetValue leaves ap at 0 when the document has no entry. The catch records a 0
                // entry if the lookup itself throws.
                wordToAddIn.TryGetValue(doc, out ap);
            }
            catch
            {
                wordToAddIn.Add(doc, 0);
            }

            if (ap < 1)
            {
                CreateFieldChooserPanel(ApplicationID);
            }
            else
            {
                bool refreshPane = false;
                if (ofrmAddField == null) refreshPane = true;
                closeTaskPanes();
                if (refreshPane) CreateFieldChooserPanel(ApplicationID);
            }
        }
        /// <summary>
        /// Only a change to hidden triggers cleanup. Becoming visible does nothing.
        /// </summary>
        public void frmAddField_VisibleChanged(object sender, EventArgs e)
        {
            if (!((global::Microsoft.Office.Tools.CustomTaskPane)sender).Visible) closeTaskPanes();
        }
        #endregion
        
        /// <summary>
        /// Reads the active document's content control count while the event is being handled. With
        /// fewer than two, the email button is disabled. Errors are ignored, for example when no
        /// document is active.
        /// </summary>
        private void ContentControlDelete(ContentControl control, bool inUndoRedo)
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument.ContentControls.Count < 2)
                {
                    Globals.Ribbons.wordRibbon.DisableEmail();
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Closes the document's own task pane if one is open, then the field chooser, tree view
        /// and review comment panels, and forgets the document in HasLoadedWindows.
        /// </summary>
        private void ThisAddIn_DocumentBeforeClose(Microsoft.Office.Interop.Word.Document Doc, ref bool Cancel)
        {
            if (TaskPaneController.TaskPaneOpen(Doc))
            {
                TaskPaneController.CloseTaskPane(Doc);
            }
            
            closeTaskPanes();
            Globals.Ribbons.wordRibbon.CloseAllTreeViewPanels(false);
            Globals.Ribbons.wordRibbon.CloseAllReviewCommentPanels();
            
            // Word still counts the closing document in BeforeClose. A count of 1 therefore means
            // it is the last one, so profile, save and email are disabled.
            if (!(Globals.ThisAddIn.Application.Documents.Count > 1))
            {
                Globals.Ribbons.wordRibbon.DisableProfile();
                Globals.Ribbons.wordRibbon.DisableSave();
                Globals.Ribbons.wordRibbon.DisableEmail();
            }
            
            if(HasLoadedWindows.ContainsKey(Doc))
            {
                HasLoadedWindows.Remove(Doc);
            }
            
            // The panel dictionaries are keyed by a document's full path. Here the key comes from
            // the active document.
            var DocunemtForCTXO = Globals.ThisAddIn.Application.ActiveDocument.FullName;
            if (Globals.Ribbons.wordRibbon.TreeViewPanels.ContainsKey(DocunemtForCTXO))
            {
                Globals.Ribbons.wordRibbon.TreeViewPanels.Remove(DocunemtForCTXO);
            }
            
            if (Globals.Ribbons.wordRibbon.ReviewCommentPanels.ContainsKey(DocunemtForCTXO))
            {
                Globals.Ribbons.wordRibbon.ReviewCommentPanels.Remove(DocunemtForCTXO);
            }
            
        }

        /// <summary>
        /// For a new document, both on-load flags are cleared and its windows are loaded with empty
        /// ID values. LoadDocumentWindows then fills the ID from the document's own properties if
        /// one is present. Errors are swallowed.
        /// </summary>
        private void ThisAddIn_NewDocument(Microsoft.Office.Interop.Word.Document Doc)
        {
            AppGlobals.officeGlobals.Logger("NewDocument", "", "ThisAddIn_NewDocument", false, false, false, global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
            try
            {
                OpenDocOnload = false;
                DocChangeRunOnceOnLoad = false;
                LoadDocumentWindows(Doc,"","");
            }
            catch
            {
            }

            
        }

        /// <summary>
        /// Reads ID, company, application, sign-status and auto-sign properties from the activated
        /// document. On the document's first activation it switches the site, runs StartUpProcedure
        /// and loads the document windows. Later activations only refresh ribbon button visibility.
        /// Every error is logged rather than rethrown.
        /// </summary>
        public void ThisAddIn_WindowActivate(Microsoft.Office.Interop.Word.Document Doc, Microsoft.Office.Interop.Word.Window Wn)
        {
            AppGlobals.officeGlobals.Logger("WindowActivate : " + AllowActivateWindow.ToString(), "", "ThisAddIn.ThisAddIn_WindowActivate", false, false, false,global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
            if (!AllowActivateWindow)
            {
                return;
            }
            try
            {
                String DocIDSetting = AppGlobals.officeGlobals.ExtractProperties("EWSID", Doc);
                AppGlobals.officeGlobals.Logger("WindowsActivate DocIDSetting : " + DocIDSetting.ToStringOrNullToDefault(), "", "ThisAddIn.ThisAddIn_WindowActivate", false, false, false, global::SydeNia.OfficeGlobals.ErrorType.CriticalError);

                string extractedAdmincoGuid = AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", Doc);

                // The cached application ID is refreshed on every allowed activation, whichever
                // branch follows. That keeps it matching the document now in front.
                AppGlobals.officeGlobals.CachedTBApplicationID = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", Doc).ToIntOrNullToDefault();

                string ExtractedSignStatus = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", Doc);

                bool containsAutoSignFields = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", Doc).ToBooleanOrNullToDefault();

                // LoadDocumentWindows is what adds Doc to HasLoadedWindows. After it runs, later
                // activations of the same document go to the else branch.
                if (!HasLoadedWindows.ContainsKey(Doc))
                {

                    AppGlobals.officeGlobals.CheckSwitchDocSite(DocIDSetting,extractedAdmincoGuid);
                    StartUpProcedure(false);
                    LoadDocumentWindows(Doc, DocIDSetting, extractedAdmincoGuid);
                }
                else
                {
                    // A new thread is started for each repeat activation, and the lambda captures
                    // the property values read above. SetApartmentState must be called before
                    // Start, because the apartment of a running thread cannot be changed.
                    var thr = new System.Threading.Thread(() => Globals.Ribbons.wordRibbon.SetButtonVisibilities(DocIDSetting, extractedAdmincoGuid, false, ExtractedSignStatus, containsAutoSignFields));
                    thr.SetApartmentState(System.Threading.ApartmentState.STA);
                    thr.Start();
                }
                
                
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("Error Loading:" + er.Message, er.StackTrace, "ThisAddin_WindowsActivate", false, false, false, global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Loads ribbon buttons from the document's properties and then, if all four shared
        /// settings are non-empty, loads its drafting note. When auto validation is on and a
        /// matching bookmark exists, it also shows validation. Three nested catches log failures
        /// under the same message, so no error escapes to the calling event.
        /// </summary>
        public void LoadDocumentWindows(Document Doc, string DocIDSetting, string extractedAdmincoGuid)
        {
            AppGlobals.officeGlobals.Logger("LoadDocumentWindows", "", "ThisAddIn.LoadDocumentWindows");
            try
            {
                try
                {
                    // The method returns quietly when no document is active, because
                    // ActiveDocument throws in that case.
                    try { Microsoft.Office.Interop.Word.Document act = this.Application.ActiveDocument; }
                    catch { return; }
                    // The document is marked as loaded before any property read. A failure further
                    // down therefore does not cause a full reload on its next activation.
                    if (!HasLoadedWindows.ContainsKey(Doc))HasLoadedWindows.Add(Doc,true);
                    {
                        string existingCompanyID = AppGlobals.officeGlobals.ExtractProperties("CompanyID", Doc);
                        
                        int ApplicationID = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", Doc).ToIntOrNullToDefault();
                        
                        string ExtractedSignStatus = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", Doc);
                        
                        bool containsAutoSignFields = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", Doc).ToBooleanOrNullToDefault();
                        try{
                            string DocIDSettingExtract = AppGlobals.officeGlobals.ExtractProperties("EWSID", Doc);
                            AppGlobals.officeGlobals.Logger("LoadingDocumentWindows EWSID "+DocIDSettingExtract.ToStringOrNullToDefault(), "", "ThisAddIn.LoadDocumentWindows",false,false,false,global::SydeNia.OfficeGlobals.ErrorType.CriticalError);
                            // The property value is used only when the caller passed a blank ID,
                            // so a caller's non-blank value wins. For example,
                            // ThisAddIn_NewDocument passes "" and so always gets the ID from the
                            // document.
                            if(!string.IsNullOrWhiteSpace(DocIDSettingExtract) && string.IsNullOrWhiteSpace(DocIDSetting)){
                                DocIDSetting = DocIDSettingExtract;
                            }
                        }catch{}

                        Globals.Ribbons.wordRibbon.LoadRibbonButtons(Environment.StackTrace,existingCompanyID, DocIDSetting, extractedAdmincoGuid, ApplicationID, containsAutoSignFields, ExtractedSignStatus);

                        if (this.Application.ActiveDocument != null)
                        {
                            
                            // Drafting notes and validation need the company name, company GUID,
                            // web root and email settings. If any one of the four is null or
                            // empty, this step is skipped.
                            if(!string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyName) && !string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID) && !string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_WebRoot) && !string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaBPM_Email))
                            {
                                #region lets see if the doc is undergoing closure
                                string docName = "";
                                try
                                {
                                	docName = Doc.Name;//fails if being closed
                                }
                                catch 
                                {
                                	return;
                                }
                                #endregion
                                try
                                {
                                    // Called before the bookmark scan, so the drafting note loads
                                    // even if validation later throws. That exception is logged by
                                    // the catch below.
                                    AppGlobals.LoadDraftingNote(Doc, true);
                                    if (AppGlobals.officeGlobals.UseAutoValidation)
                                    {
                                        foreach (Bookmark book in Doc.Bookmarks)
                                        {
                                            string bookmarkName = book.Name;
                                            // Matches bookmark names that contain "Sys_", the
                                            // converted company name and "_". If the conversion
                                            // gives "X", a bookmark named "Sys_X_1" matches. The
                                            // first match shows validation once and stops the
                                            // scan.
                                            if (bookmarkName.IndexOf("Sys_" + AppGlobals.officeGlobals.GetBookMarkName(AppGlobals.officeGlobals.GalteniaCTX_CompanyName) + "_") > -1)
                                            {
                                                ShowValidation();
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch (Exception er)
                                {
                                    AppGlobals.officeGlobals.Logger("Error Loading CTXO:" + er.Message, er.StackTrace, "LoadDocumentWindows");
                                }
                            }
                        }
                    }
                }
                catch (Exception er)
                {
                    AppGlobals.officeGlobals.Logger("Error Loading CTXO:" + er.Message, er.StackTrace, "LoadDocumentWindows");
                }
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("Error Loading CTXO:" + er.Message, er.StackTrace, "LoadDocumentWindows");
            }
            
        }

        /// <summary>
        /// Shows the validation form, then reads its error count. If the count is 0, the form is
        /// closed at once, so it stays open only when there are errors to show.
        /// </summary>
        private void ShowValidation()
        {
            frmValidate vForm = new frmValidate();
            vForm.Show();
            if (vForm.ValidationErrors == 0)
            {
                vForm.Close();
            }
        }
        #endregion

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(global::Microsoft.Office.Tools.Word.ApplicationFactory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            // The factory is stored globally because InitializeControls later casts it to build
            // the task pane and smart tag collections.
            global::TorteDex.Globals.Factory = factory;
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            // Binds the Word Application host item, then publishes this instance through
            // Globals.ThisAddIn so static code such as StartUpProcedure can reach it.
            this.Application = base.GetHostItem<Microsoft.Office.Interop.Word.Application>(typeof(Microsoft.Office.Interop.Word.Application), "Application");
            Globals.ThisAddIn = this;
            
            global::System.Windows.Forms.Application.EnableVisualStyles();
            // Cached data is filled first, and the controls are created next. CustomTaskPanes has
            // to exist before CreateFieldChooserPanel can add panes to it.
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            // InternalStartup runs before OnStartup, so the event handlers are attached before the
            // Startup event is raised.
            this.InternalStartup();
            this.OnStartup();
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings() {
            // Data binding happens between BeginInit and EndInit, so the collections are not
            // finalised part-way through binding.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData() {
            // Without a data host there is nothing to restore. If the host has not initialised its
            // cache, the fill is also skipped.
            if ((this.DataHost == null)) {
                return;
            }
            if (this.DataHost.IsCacheInitialized) {
                this.DataHost.FillCachedData(this);
            }
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName) {
            this.DataHost.StartCaching(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string MemberName) {
            this.DataHost.StopCaching(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName) {
            return this.DataHost.IsCached(this, MemberName);
        }
         
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization() {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
            this.VstoSmartTags.BeginInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization() {
            // EndInit calls run in the reverse order of BeginInitialization, closing the
            // collections before the add-in itself.
            this.VstoSmartTags.EndInit();
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls() {
            // Both collections come from the factory saved by the constructor. closeTaskPanes and
            // CreateFieldChooserPanel work through the CustomTaskPanes collection created here.
            this.CustomTaskPanes = ((global::Microsoft.Office.Tools.Factory)(global::TorteDex.Globals.Factory)).CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            this.VstoSmartTags = ((global::Microsoft.Office.Tools.Factory)(global::TorteDex.Globals.Factory)).CreateSmartTagCollection(null, null, "VstoSmartTags", "VstoSmartTags", this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents() {
        }
         
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName) {
            return this.DataHost.NeedsFill(this, MemberName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown() {
            // Smart tags and task panes are disposed before the base shutdown runs.
            this.VstoSmartTags.Dispose();
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
        #endregion
    }
}
