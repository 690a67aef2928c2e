/*
 * Drives which groups and buttons the Word ribbon shows across login, logout, loading and
 * per-document states. Every visibility or label change goes through officeGlobals.SetVisible or
 * SetLabelText, and failures are logged through officeGlobals.Logger rather than rethrown. The
 * load handler registers several of these methods as delegates on AppGlobals.officeGlobals, so
 * shared code can drive this ribbon. FullRibbonLoad puts the ribbon into a loading state on the
 * calling thread, then authenticates, loads data and reveals the tabs on a background thread
 * serialized by thisLockAll. LoadTB picks the automation group's buttons from a document's IDs and
 * finishes application and signing setup on a separate STA thread.
 */
using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools;
namespace TorteDex
{
	public partial class wordRibbon : RibbonBase
	{
		/// <summary>
		/// Assigns each officeGlobals delegate with '=', so any handler set earlier is replaced by
		/// this ribbon's method rather than added to it. An exception partway through leaves the
		/// later delegates unassigned and is only logged.
		/// </summary>
		private void wordRibbon_Load(object sender, RibbonUIEventArgs e)
		{
			try
			{
				AppGlobals.officeGlobals.Logger("WORD_RIBBON_LOAD " + "ribbon load", "", "wordRibbon.wordRibbon_Load", false, false, false);

				AppGlobals.officeGlobals.AppLogout = new EventHandler(Logout);
				AppGlobals.officeGlobals.SetButtonVisibilities = new SydeNia.OfficeGlobals.ButtonVisibilityEventHandler(SetButtonVisibilities);
				AppGlobals.officeGlobals.SetActivateWindow = new SydeNia.OfficeGlobals.ActivateWindowEventHandler(SetActivateWindow);
				AppGlobals.officeGlobals.RefreshLists = new EventHandler(RefreshLists);
				AppGlobals.officeGlobals.ForceRefresh = new EventHandler(ForceRefresh);
				AppGlobals.officeGlobals.LoadDraftingNote = new SydeNia.OfficeGlobals.LoadDraftingNoteHandler(LoadDraftingNote);
				AppGlobals.officeGlobals.LoadTB = new SydeNia.OfficeGlobals.LoadTBEventHandler(LoadTB);
				AppGlobals.officeGlobals.OpenTBFields = new EventHandler(OpenTBFields);

				AppGlobals.officeGlobals.Logger("WORD_RIBBON_LOAD " + "ribbon load", "", "wordRibbon.wordRibbon_Load", false, false, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error wordRibbon_Load " + ex.Message, ex.StackTrace, "wordRibbon.wordRibbon_Load", false, false, true);
			}
		}
		/// <summary>
		/// Caches the application ID stored in the active document's galteniaCTXApplication
		/// property, for use by LoadTB's XML load. When there is no active document, or reading the
		/// property throws, the cache is reset to 0 so the previous value does not carry over.
		/// </summary>
		public void SetCachedTBApplicationID()
		{
			try
			{
				if (Globals.ThisAddIn.Application.ActiveDocument != null)
				{
					AppGlobals.officeGlobals.CachedTBApplicationID = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", Globals.ThisAddIn.Application.ActiveDocument).ToIntOrNullToDefault(0);
				}
				else
				{
					AppGlobals.officeGlobals.CachedTBApplicationID = 0;
				}

			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.CachedTBApplicationID = 0;
				AppGlobals.officeGlobals.Logger("SetCachedTBApplicationID " + ex.Message, ex.StackTrace, "wordRibbon.SetCachedTBApplicationID", false, false, true);
			}
		}
		/// <summary>
		/// Returns the ribbon to the signed-out state: the login button is relabelled, the home and
		/// options tabs and the loading group are hidden, and the login group is shown.
		/// FullRibbonLoad's background thread calls it with null arguments when authentication
		/// fails, and it is also registered as officeGlobals.AppLogout.
		/// </summary>
		public void Logout(Object sender, EventArgs args)
		{
			try
			{
				AppGlobals.officeGlobals.Logger("Start logout " + Environment.StackTrace, "", "wordRibbon.Logout", false, false, false);

				AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);

				AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
				AppGlobals.officeGlobals.SetVisible(tabOptions, false);
				AppGlobals.officeGlobals.SetVisible(grpLoading, false);
				AppGlobals.officeGlobals.SetVisible(grpLogin, true);

				AppGlobals.officeGlobals.Logger("End logout", "", "wordRibbon.Logout", false, false, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error Logout " + ex.Message, ex.StackTrace, "wordRibbon.Logout", false, false, true);
			}
		}

		/// <summary>
		/// Hides both search buttons and both search drop-downs, the same four controls
		/// FullRibbonLoad hides when the user lacks AllowSearch.
		/// </summary>
		public void DisableSearch()
		{
			try
			{
				AppGlobals.officeGlobals.SetVisible(btnSearch, false);
				AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);

				AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
				AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableSearch " + ex.Message, ex.StackTrace, "wordRibbon.DisableSearch", false, false, true);
			}
		}
		public void DisableProfile()
		{
			try
			{
				AppGlobals.officeGlobals.SetVisible(btnProfile, false);
				AppGlobals.officeGlobals.SetVisible(btnCommentsHome, false);
				AppGlobals.officeGlobals.SetVisible(btnCommentsTab, false);
				AppGlobals.officeGlobals.SetVisible(btnOpenDraftingNote, false);
				AppGlobals.officeGlobals.SetVisible(btnValidate, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableProfile " + ex.Message, ex.StackTrace, "wordRibbon.DisableProfile", false, false, true);
			}
		}
		public void DisableBrowse()
		{
			try
			{
				AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, false);
				AppGlobals.officeGlobals.SetVisible(btnTabBrowse, false);

				AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, false);
				AppGlobals.officeGlobals.SetVisible(ddlTabBrowse, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableBrowse " + ex.Message, ex.StackTrace, "wordRibbon.DisableBrowse", false, false, true);
			}
		}

		/// <summary>
		/// Hides the home and options-tab sign-and-route buttons. It is called in no-document mode,
		/// and from LoadTB's thread when routing or the AllowSigning permission is missing.
		/// </summary>
		public void DisableEmail()
		{
			try
			{
				AppGlobals.officeGlobals.SetVisible(btnSignRoute, false);
				AppGlobals.officeGlobals.SetVisible(btnTabSignRoute, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableSave " + ex.Message, ex.StackTrace, "wordRibbon.DisableEmail", false, false, true);
			}
		}

		public void DisableSignatureAdd()
		{
			try
			{
				AppGlobals.officeGlobals.SetVisible(btnAddSignatureField, false);
				AppGlobals.officeGlobals.SetVisible(btnTabAddSignature, false);
				AppGlobals.officeGlobals.SetVisible(btnAddMySig, false);
				AppGlobals.officeGlobals.SetVisible(btnTabAddMySig, false);
				AppGlobals.officeGlobals.SetVisible(btnEditSignature, false);
				AppGlobals.officeGlobals.SetVisible(btnTabEditSignature, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableSave " + ex.Message, ex.StackTrace, "wordRibbon.DisableSignatureAdd", false, false, true);
			}
		}
		public void DisableAddExisting()
		{
			try
			{
				AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
				AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableAddExisting " + ex.Message, ex.StackTrace, "wordRibbon.DisableAddExisting", false, false, true);
			}
		}
		/// <summary>
		/// Hides the save, submit and compare controls, the automation group and its home field
		/// button. FullRibbonLoad calls it in no-document mode.
		/// </summary>
		public void DisableSave()
		{
			try
			{
				AppGlobals.officeGlobals.Logger("Start disable " + System.Environment.StackTrace, "", "wordRibbon.DisableSave", false, false, false);

				AppGlobals.officeGlobals.SetVisible(btnSave, false);
				AppGlobals.officeGlobals.SetVisible(btnTabSave, false);
				AppGlobals.officeGlobals.SetVisible(btnCompareMaster, false);
				AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
				AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
				AppGlobals.officeGlobals.SetVisible(btnTabSubmit, false);

				AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
				AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);
				AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);

				AppGlobals.officeGlobals.SetVisible(grpGalteniaTB, false);
				AppGlobals.officeGlobals.SetVisible(btnAddFieldHome, false);
				DisableAddExisting();

				AppGlobals.officeGlobals.Logger("End disable", "", "wordRibbon.DisableSave", false, false, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error DisableSave " + ex.Message, ex.StackTrace, "wordRibbon.DisableSave", false, false, true);
			}
		}
		/// <summary>
		/// stackTrace is passed on to WebServiceCalls. documentIDSetting, extractedAdminGuid and
		/// ExtractedSignStatus feed LoadRibbonButtons and may be replaced by cached values.
		/// Loading-state setup and reopening failed drafting notes run on the caller's thread,
		/// while authentication, web calls and the final visibility changes run on a background
		/// thread.
		/// </summary>
		public void FullRibbonLoad(string stackTrace, bool loadRibbonButtons, string documentIDSetting, string extractedAdminGuid, bool containsAutoSign, string ExtractedSignStatus, bool noDocMode = false)
		{
			AppGlobals.officeGlobals.Logger("FullRibbonLoad ----------------------------------------------------", "", "wordRibbon.FullRibbonLoad");
			AppGlobals.officeGlobals.Logger(loadRibbonButtons.ToString() + " DocumentIDSetting: " + documentIDSetting + " ExtractedAdminGuid: " + extractedAdminGuid + " NoDocMode: " + noDocMode.ToString(), "", "wordRibbon.FullRibbonLoad");
			try
			{
				// SetCachedTBApplicationID reads the active document, so it is skipped in
				// no-document mode, leaving the cached ID at its last value.
				if (!noDocMode)
				{
					SetCachedTBApplicationID();
				}
				if (noDocMode)
				{
					AppGlobals.officeGlobals.SetVisible(Globals.Ribbons.wordRibbon.btnOpenDraftingNote, false);
				}
				AppGlobals.officeGlobals.Logger("Set all visibilities to false except loading", "", "wordRibbon.FullRibbonLoad", false, false, false);
				AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
				AppGlobals.officeGlobals.SetLabelText(btnHomeLoading, AppGlobals.officeGlobals.LoadingText);

				// Hides everything except the loading group, so only the loading label shows until
				// the background thread finishes.
				AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
				AppGlobals.officeGlobals.SetVisible(tabOptions, false);
				AppGlobals.officeGlobals.SetVisible(grpLoading, true);
				AppGlobals.officeGlobals.SetVisible(grpLogin, false);
				AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);

				AppGlobals.officeGlobals.Logger("END Set all visibilities to false except loading", "", "wordRibbon.FullRibbonLoad", false, false, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (1) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
			}
			// FullRibbonLoad does not wait for this thread and returns right after starting it.
			// The lock on thisLockAll makes a second call's thread wait until the first thread's
			// whole sequence has ended.
			System.Threading.Thread SecondaryThread = new System.Threading.Thread(() =>
			{
				lock (thisLockAll)
				{
					if (!AppGlobals.officeGlobals.CheckAuthentication(SydeNia.OfficeGlobals.OfficeAppType.Word))
					{
						try
						{
							Logout(null, null);
						}
						catch (Exception ex)
						{
							AppGlobals.officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, true, true);
						}
					}
					else
					{
						// A denied permission hides the matching menus before the main load
						// sequence runs.
						if (!AppGlobals.officeGlobals.CheckUserPermission("AllowViewLists", true))
						{
							AppGlobals.officeGlobals.SetVisible(mnuLists, false);
							AppGlobals.officeGlobals.SetVisible(mnuListsTabs, false);
						}
						if (!AppGlobals.officeGlobals.CheckUserPermission("AllowSearch", true))
						{
							AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);
							AppGlobals.officeGlobals.SetVisible(btnSearch, false);

							AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
							AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
						}
						try
						{
							// When InProgressLoad is already set, this thread skips the main
							// sequence but still reveals the tabs and hides the loading group
							// below.
							if (!InProgressLoad)
							{
								InProgressLoad = true;
								WebServiceCalls(stackTrace);
								// An empty company list after WebServiceCalls is treated as no
								// access. The return leaves the whole lambda, so hiding
								// grpLoading, the noDocMode handling and the OpenDocOnload flags
								// below are all skipped; AbortLoadNoAccess hides the loading group
								// itself.
								if (ddlCompany.Items.Count == 0)
								{
									AbortLoadNoAccess();
									InProgressLoad = false;
                                    return;
								}

								if (loadRibbonButtons)
								{
									// An empty document ID makes all three values come from the
									// cache, while containsAutoSign is kept as passed. Example:
									// FullRibbonLoad(trace, true, "", "x", false, "y") calls
									// LoadRibbonButtons with CachedEWSSetting, CachedAdminCoGUID
									// and CachedSignStatus instead of "", "x" and "y".
									if (documentIDSetting == "")
									{
										documentIDSetting = CachedEWSSetting;
										extractedAdminGuid = CachedAdminCoGUID;
										ExtractedSignStatus = CachedSignStatus;
									}
									LoadRibbonButtons(documentIDSetting, extractedAdminGuid, false, ExtractedSignStatus, containsAutoSign);
								}
								AppGlobals.officeGlobals.Logger("After Main load sequence", "", "wordRibbon.FullRibbonLoad", false, false, false);

								// When an exception is thrown above, the catch below clears
								// InProgressLoad instead so later loads still run the main
								// sequence.
								InProgressLoad = false;
							}
						}
						catch (Exception ex)
						{
							InProgressLoad = false;
							AppGlobals.officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, true, true);
						}

						try
						{
							AppGlobals.officeGlobals.Logger("Begin setting visibilities", "", "wordRibbon.FullRibbonLoad", false, false, false);
							// The home tab stays hidden when HideHomeTab is set. The options tab
							// is shown whenever authentication passed, even if the main sequence
							// above threw or was skipped.
							AppGlobals.officeGlobals.SetVisible(GalteniaCTX, !AppGlobals.officeGlobals.HideHomeTab);
							AppGlobals.officeGlobals.SetVisible(tabOptions, true);
							AppGlobals.officeGlobals.SetVisible(grpLogin, false);
							AppGlobals.officeGlobals.Logger("End setting visibilities", "", "wordRibbon.FullRibbonLoad", false, false, false);
						}
						catch (Exception ex)
						{
							AppGlobals.officeGlobals.Logger("Error Completing Authentication FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, true, true);
						}

					}
					// Runs after both the failed and the passed authentication branches, so the
					// loading group is hidden either way except after the early return above.
					try
					{
						AppGlobals.officeGlobals.Logger("Hiding loading group start", "", "wordRibbon.FullRibbonLoad", false, false, false);
						AppGlobals.officeGlobals.SetVisible(grpLoading, false);
						AppGlobals.officeGlobals.Logger("Hiding loading group end", "", "wordRibbon.FullRibbonLoad", false, false, false);
					}
					catch (Exception ex)
					{
						AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (5) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
					}
					// Without a document, the saving and signing controls are hidden; with one,
					// the validate button is shown.
					if (noDocMode)
					{
						AppGlobals.officeGlobals.Logger("No Doc mode", "", "wordRibbon.FullRibbonLoad", false, false, false);
						DisableSave();
						DisableEmail();
					}
					else
					{
						AppGlobals.officeGlobals.SetVisible(btnValidate, true);
					}
					// Both flags are cleared before the dispatcher call, so they are already false
					// while the queued action runs. Dispatcher.Invoke blocks this background
					// thread, which still holds thisLockAll, until the action finishes on the
					// dispatcher's thread.
					if (Globals.ThisAddIn.OpenDocOnload)
					{
						Globals.ThisAddIn.OpenDocOnload = false;
						Globals.ThisAddIn.DocChangeRunOnceOnLoad = false;
						AppGlobals.officeGlobals.Logger("OpenDocOnLoad", "", "wordRibbon.FullRibbonLoad", false, false, false);
						Globals.ThisAddIn.Dispatcher.Invoke((Delegate)new Action(() =>
						{
							try
							{
								// Drops changeDoc's HasLoadedWindows entry, then replays window
								// activation only when that document carries a non-empty EWSID
								// property.
								if (Globals.ThisAddIn.HasLoadedWindows.ContainsKey(Globals.ThisAddIn.changeDoc))
								{
									Globals.ThisAddIn.HasLoadedWindows.Remove(Globals.ThisAddIn.changeDoc);
								}
								if (AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.changeDoc).ToStringOrNullToDefault("") != "")
								{
									Globals.ThisAddIn.ThisAddIn_WindowActivate(Globals.ThisAddIn.changeDoc, null);
								}
							}
							catch (Exception ex)
							{
								AppGlobals.officeGlobals.Logger("Load Drafting notes start error " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
							}
						}));
					}
					// These flags are cleared on every path that reaches here, so a run where
					// OpenDocOnload was false still resets DocChangeRunOnceOnLoad.
					Globals.ThisAddIn.OpenDocOnload = false;
					Globals.ThisAddIn.DocChangeRunOnceOnLoad = false;
					AppGlobals.officeGlobals.Logger("-----------------------------------*************-------------------------------", "", "wordRibbon.FullRibbonLoad", false, false, false);
				}
			});
			SecondaryThread.Start();

			#region loading saved notes
			// Runs on the calling thread right after the background thread starts, without waiting
			// for authentication. The list is cleared only once every note has been recreated. If
			// CreateDraftingNoteControl throws, the catch logs it and all queued notes stay in the
			// list for the next call, including those already opened.
			try
			{
				AppGlobals.officeGlobals.Logger("Load Drafting notes start", "", "wordRibbon.FullRibbonLoad", false, false, false);
				if (FailedNotesToOpen.Count > 0)
				{
					foreach (DraftingNotesObject note in FailedNotesToOpen)
					{
						TaskPaneController.CreateDraftingNoteControl(note.Contents, note.DocInfo, Globals.ThisAddIn);
					}
					FailedNotesToOpen.Clear();
				}
				AppGlobals.officeGlobals.Logger("Load Drafting notes end", "", "wordRibbon.FullRibbonLoad", false, false, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (6) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
			}
			#endregion
		}
		/// <summary>
		/// Sets the automation group's controls for a document from its EWSID and application ID,
		/// then starts a thread for the application list, XML loading and signing buttons.
		/// ForceFillApps can only turn FillAppAutomatedEnabled on, never off.
		/// </summary>
		public void LoadTB(bool TBEnable, int EWSID, bool containsAutoSign, int ApplicationID, bool ForceFillApps = false)
        {
			if (ForceFillApps) FillAppAutomatedEnabled = true;
			AppGlobals.officeGlobals.Logger("Passed ApplicationID LoadTB: " + ApplicationID.ToString(), "", "wordRibbon.LoadTB", false, false, false);
			AppGlobals.officeGlobals.Logger("Stored value: " + AppGlobals.officeGlobals.CachedTBApplicationID.ToString(), "", "wordRibbon.LoadTB", false, false, false);
			AppGlobals.officeGlobals.Logger("TB Enabled: " + TBEnable.ToString(), "", "wordRibbon.LoadTB", false, false, false);
			// An application ID of 0 counts as allowed. Example: TBEnable true, EWSID 12 and
			// ApplicationID 0 give GalteniaTagEnabled true, AUTOMATE true and ALLOWDOCKING false,
			// so the group shows ddlAutomate but no field buttons. With ApplicationID 7 listed in
			// EnabledAutomationApplications the reverse holds. If 7 is not listed, or EWSID is 0,
			// the whole group and its buttons are hidden.
			bool AllowedApplication = ApplicationID == 0 || AppGlobals.officeGlobals.EnabledAutomationApplications.Contains(ApplicationID);
			bool GalteniaTagEnabled = TBEnable && EWSID != 0 && AllowedApplication;
			bool ALLOWDOCKING = GalteniaTagEnabled && ApplicationID != 0;
			bool AUTOMATE = GalteniaTagEnabled && ApplicationID == 0;
			bool IsSystem = AppGlobals.officeGlobals.IsSystemUser;
			// Records whether the group was shown for the latest document passed through LoadTB.
			LastDocShowAutomation = GalteniaTagEnabled;

			AppGlobals.officeGlobals.SetVisible(grpGalteniaTB, GalteniaTagEnabled);

			AppGlobals.officeGlobals.SetVisible(btnAddFieldHome, ALLOWDOCKING);
				AppGlobals.officeGlobals.SetVisible(ddlAutomate, AUTOMATE);

			AppGlobals.officeGlobals.SetVisible(btnAddFieldTab, ALLOWDOCKING);

			// btnPromotePending is updated only when the server version check passes; otherwise
			// its visibility is left as it was.
			if (AppGlobals.officeGlobals.ServerVersionChecker("1.21.0223"))
            {
							AppGlobals.officeGlobals.SetVisible(btnPromotePending, ALLOWDOCKING && AppGlobals.officeGlobals.EnabledPromotePendingButton(EWSID));
            }

			AppGlobals.officeGlobals.SetVisible(btnLanguage, ALLOWDOCKING);
			AppGlobals.officeGlobals.SetVisible(btnQuestionnaire, ALLOWDOCKING);
			// The settings button also requires a system user, on top of docking being allowed.
			AppGlobals.officeGlobals.SetVisible(btnSettings, ALLOWDOCKING && IsSystem);
			AppGlobals.officeGlobals.SetVisible(btnValidateFields, ALLOWDOCKING);
			AppGlobals.officeGlobals.SetVisible(btnUpdateFieldText, ALLOWDOCKING);
			try
			{
				// This value is computed before the thread starts, so UseAutoSign is read at call
				// time. FillAppAutomatedEnabled and the cached application ID are read only when
				// the thread runs.
				bool docHasAutoSignFields = UseAutoSign && containsAutoSign;
				System.Threading.Thread thirdThread = new System.Threading.Thread(() =>
				{
						if (TBEnable && EWSID != 0 && FillAppAutomatedEnabled)
                        {
							FillAutomateApplications();
						}
						// Loads by the cached ID from SetCachedTBApplicationID, not by the
						// ApplicationID argument, and runs even when TBEnable is false.
						TBGlobal.LoadXML(AppGlobals.officeGlobals.CachedTBApplicationID);
					if (SystemSupportsRouting && AppGlobals.officeGlobals.CheckUserPermission("AllowSigning"))
					{
						// The signing buttons show when the document has auto-sign fields and
						// auto-sign is in use; otherwise SignatureFieldCheck decides, and it is
						// not called when the first operand is already true.
						bool SigiatureFieldEnabled = docHasAutoSignFields || SignatureFieldCheck();
						AppGlobals.officeGlobals.SetVisible(btnSignRoute, SigiatureFieldEnabled);
						AppGlobals.officeGlobals.SetVisible(btnTabSignRoute, SigiatureFieldEnabled);
						AppGlobals.officeGlobals.SetLabelText(btnSignRoute, AppGlobals.officeGlobals.DisplayValues.SignRouteText);
						AppGlobals.officeGlobals.SetLabelText(btnTabSignRoute, AppGlobals.officeGlobals.DisplayValues.SignRouteText);
					}
					else
					{
						DisableEmail();
					}
				});
				// The apartment state must be set before Start, because .NET rejects changing it
				// once the thread is running. The surrounding catch covers only creating and
				// starting the thread, not exceptions thrown inside it.
				thirdThread.SetApartmentState(System.Threading.ApartmentState.STA);
				thirdThread.Start();
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("PopulateAutomatedApplications: " + ex.Message, ex.Source, "wordRibbon.LoadTB", false, false, true);
			}
		}

		/// <summary>
		/// Used when the web calls return no companies. It shows the login group and button and
		/// hides the home tab, the options tab, the loading group and the not-enabled group. The
		/// caller resets InProgressLoad after this returns.
		/// </summary>
		private void AbortLoadNoAccess()
		{
			try
			{
				AppGlobals.officeGlobals.Logger("Abort Started", "", "wordRibbon.AbortLoadNoAccess", false, false, false);
				AppGlobals.officeGlobals.SetVisible(tabOptions, false);
				AppGlobals.officeGlobals.SetVisible(grpLoading, false);
				AppGlobals.officeGlobals.SetVisible(grpLogin, true);
				AppGlobals.officeGlobals.SetVisible(btnLogin, true);
				AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
				AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);
				AppGlobals.officeGlobals.Logger("Abort ending", "", "wordRibbon.AbortLoadNoAccess", false, false, false);
			}
			catch (Exception ex)
			{
				AppGlobals.officeGlobals.Logger("AbortLoadNoAccess " + ex.Message, ex.StackTrace, "wordRibbon.AbortLoadNoAccess", false, false, true);
			}
		}
	}
}
