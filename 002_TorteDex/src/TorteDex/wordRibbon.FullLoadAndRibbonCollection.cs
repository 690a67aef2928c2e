using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using EO.WebBrowser;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using static TorteDex.AppGlobals;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using static SydeNia.OfficeGlobals;
using Font = System.Drawing.Font;
using Window = Microsoft.Office.Interop.Word.Window;

namespace TorteDex
{
	public partial class wordRibbon
	{
		private void ValidateDocument_Click(object sender, RibbonControlEventArgs e)
		{
			try
			{
				Globals.ThisAddIn.Dispatcher.Invoke(ValidateDocument);
			}
			catch (Exception ex)
			{
				officeGlobals.Logger("Error ValidateDocument_Click " + ex.Message, ex.StackTrace, "wordRibbon.ValidateDocument_Click", false, false, true);
			}
		}
		public void ValidateDocument()
		{
			try
			{
				TBGlobal.ValidateDocument();
			}
			catch (Exception ex)
			{
				officeGlobals.Logger("Error ValidateDocument" + ex.Message, ex.StackTrace, "wordRibbon.ValidateDocument", false, false, true);
			}
		}

		public void FullRibbonLoad(string stackTrace, bool loadRibbonButtons, string documentIDSetting, string extractedAdminGuid, string ExtractedSignStatus, bool noDocMode, bool containsAutoSign)
		{
			try
			{
				//Set buttons back to invisible in case when Office opens enough to initialize button states
				lock (thisLockAll)
				{
					//Redirect to login window if user cannot pass authentication screen
					if (!officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Word))
					{
						try
						{
							Logout(null, null);
						}
						catch (Exception ex)
						{
							officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, true, true);
						}
					}
					else
					{
						//Hide tabbed buttons if user does not need access to features
						if (!officeGlobals.CheckUserPermission("AllowViewLists", true))
						{
							officeGlobals.SetVisible(mnuLists, false);
							officeGlobals.SetVisible(mnuListsTabs, false);
						}
						if (!officeGlobals.CheckUserPermission("AllowSearch", true))
						{
							officeGlobals.SetVisible(btnTabSearch, false);
							officeGlobals.SetVisible(btnSearch, false);
							officeGlobals.SetVisible(ddlSearches, false);
							officeGlobals.SetVisible(ddlTabSearch, false);
						}

						//Make sure the load only happens once
						try
						{
							if (!InProgressLoad)
							{
								InProgressLoad = true;
								WebServiceCalls(stackTrace);
								//If user does not have access to records, Abort Load
								if (ddlCompany.Items.Count == 0)
								{
									AbortLoadNoAccess();
									InProgressLoad = false;
									return;
								}

								if (loadRibbonButtons)
								{
									if (documentIDSetting == "")
									{
										documentIDSetting = CachedEWSSetting;
										extractedAdminGuid = CachedAdminCoGUID;
										ExtractedSignStatus = CachedSignStatus;
									}

									LoadRibbonButtons(documentIDSetting, extractedAdminGuid, false, ExtractedSignStatus, containsAutoSign);
								}

								officeGlobals.Logger("After Main load sequence", "", "wordRibbon.FullRibbonLoad", false, false, false);
								InProgressLoad = false;
							}
						}
						catch (Exception ex)
						{
							InProgressLoad = false;
							officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, true, true);
						}

						//Show display Buttons
						try
						{
							officeGlobals.Logger("Begin setting visibilities", "", "wordRibbon.FullRibbonLoad", false, false, false);
							officeGlobals.SetVisible(GalteniaCTX, !officeGlobals.HideHomeTab);
							officeGlobals.SetVisible(tabOptions, true);
							officeGlobals.SetVisible(grpLogin, false);
							officeGlobals.Logger("End setting visibilities", "", "wordRibbon.FullRibbonLoad", false, false, false);
						}
						catch (Exception ex)
						{
							officeGlobals.Logger("Error Completing Authentication FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, true, true);
						}
					}

					//Hide Loading button
					try
					{
						officeGlobals.Logger("Hiding loading group start", "", "wordRibbon.FullRibbonLoad", false, false, false);
						officeGlobals.SetVisible(grpLoading, false);
						officeGlobals.Logger("Hiding loading group end", "", "wordRibbon.FullRibbonLoad", false, false, false);
					}
					catch (Exception ex)
					{
						officeGlobals.Logger("Error FullRibbonLoad (5) " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
					}

					if (noDocMode)
					{
						officeGlobals.Logger("No Doc mode", "", "wordRibbon.FullRibbonLoad", false, false, false);
						DisableSave();
						DisableEmail();
					}
					else
					{
						officeGlobals.SetVisible(btnValidate, true);
					}

					if (Globals.ThisAddIn.OpenDocOnload)
					{
						Globals.ThisAddIn.OpenDocOnload = false;
						Globals.ThisAddIn.DocChangeRunOnceOnLoad = false;
						officeGlobals.Logger("OpenDocOnLoad", "", "wordRibbon.FullRibbonLoad", false, false, false);
						Globals.ThisAddIn.Dispatcher.Invoke(() =>
						{
							try
							{
								if (Globals.ThisAddIn.HasLoadedWindows.ContainsKey(Globals.ThisAddIn.changeDoc))
								{
									Globals.ThisAddIn.HasLoadedWindows.Remove(Globals.ThisAddIn.changeDoc);
								}
								if (GalteniaExtensions.ToStringOrNullToDefault(officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.changeDoc), "") != "")
								{
									Globals.ThisAddIn.ThisAddIn_WindowActivate(Globals.ThisAddIn.changeDoc, null);
								}
							}
							catch (Exception ex)
							{
								officeGlobals.Logger("Load Drafting notes start error " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
							}
						});
					}

					Globals.ThisAddIn.OpenDocOnload = false;
					Globals.ThisAddIn.DocChangeRunOnceOnLoad = false;
					officeGlobals.Logger("-----------------------------------*************-------------------------------", "", "wordRibbon.FullRibbonLoad", false, false, false);
				}
			}
			catch (Exception ex)
			{
				officeGlobals.Logger("Error FullRibbonLoad " + ex.Message, ex.StackTrace, "wordRibbon.FullRibbonLoad", false, false, true);
			}
		}
	}

	[System.Diagnostics.DebuggerNonUserCode()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
	internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
	{
		internal wordRibbon wordRibbon
		{
			get
			{
				return this.GetRibbon<wordRibbon>();
			}
		}

		internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : base(factory)
		{
		}
	}
}
