using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Principal;
using SydeNia.GalteniaCTXDataService;
using System.DirectoryServices;
using Microsoft.Office.Interop.Outlook;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;


namespace SydeNia
{
	public partial class OfficeGlobals
	{

		public bool SubmitDocumentOutlook(dynamic app, MailItem ActiveDocument, bool throwExceptions, bool Silent, bool ShowFilingDialog = true, string ButtonText = "Save", string HeaderText = "Save Message", bool SecureAttachments = false)
		{
			// A zero value of this MAPI property marks the item as read only; such items cannot be
			// saved, so they are refused before any category changes are made.
			bool IsReadOnly = (ActiveDocument.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x0FF70003") == 0);

			if (IsReadOnly)
			{
				Logger("You cannot file e-mails marked as read only, these are usually embedded in other e-mails!", "", "SubmitDocumentOutlook", true, false, false, ErrorType.MinorError);
				return false;
			}

			// Check for existing GalteniaCTX categories (for clean up)
			CreateCategories();

			// Both GalteniaCTX categories are removed first so the categories captured next hold
			// only the user's own ones, which are passed on to be restored after a successful
			// submission.
			RemoveExistingCategory(ActiveDocument, PendingCategoryName);
			RemoveExistingCategory(ActiveDocument, FiledCategoryName);
			string categoriesToAppendOnSuccess = ActiveDocument.Categories;
			// The pending mark is saved at once so it persists even if the dialog or submission
			// later fails; a failed save is logged only and filing carries on.
			SetCategoryPending(ActiveDocument);
			try
			{
				ActiveDocument.Save();
			}
			catch (System.Exception exx)
			{
				Logger("Save MailItem Error : " + exx.Message, exx.StackTrace, "OfficeGlobal.SubmitDocumentOutLook", false, false, true, ErrorType.MinorError);
			}
			// End Category clean-up



			frmSplash Splasher = new frmSplash(this);

			try
			{
				if (!Silent){

					Splasher.Show();
					Splasher.Refresh();
					Splasher.UpdateSplash("Getting document properties");
				}
				string Subject = ActiveDocument.Subject.ToStringOrNullToDefault("MissingSubject");
				string FullSubject = Subject;
				// Subject is cut to 100 characters for the dialog and submission, while
				// FullSubject keeps the whole text for the ItemName property.
				if (Subject.Length > 100) Subject = Subject.Substring(0, 100);

				string ItemName = "";
				string SupportingDocumentName = "";

				// Check the register item submission is enabled then get the inclusion types
				XmlDocument xdoc = ExtractIntegrationXML(app);


				// Get the XML settings to set the inclusion types
				int BusinessImportanceInclusionSetting;
				int PriorityInclusionSetting;
				int RatingInclusionSetting;
				bool AutoMatching;
				string AutoMatchingLookupDocNameRegex;

				//Allows users to load submitted items.
				bool AllowLoading = false;

				//Allows users to load shared items.
				//For example if a lawyer has shared 'My notes\Leads' to the BC 
				//and for any reason BC cannot see these items as they are under a
				//different user. This will allow to BC to find these.
				bool AllowLoadingShared = false;
				ExtractTaxonomySettings(xdoc, out BusinessImportanceInclusionSetting, out PriorityInclusionSetting, out RatingInclusionSetting,
					out AutoMatching, out AutoMatchingLookupDocNameRegex, out AllowLoading, out AllowLoadingShared);


				// Make a list of files to be secured
				List<PrileNex.AttachmentToSecure> AttachmentsToSecure = new List<PrileNex.AttachmentToSecure>();
				if (SecureAttachments)
				{
					foreach (Microsoft.Office.Interop.Outlook.Attachment att2 in ActiveDocument.Attachments)
					{
						AttachmentsToSecure.Add(new PrileNex.AttachmentToSecure(Path.GetFileNameWithoutExtension(att2.DisplayName), Path.GetExtension(att2.FileName), att2));
					}
				}


				Dictionary<string, List<string>> AutoFilings = new Dictionary<string, List<string>>();
				if (AutoMatching)
				{
					AutoFilings = CreateAutoFilings(ActiveDocument);
				}



				// Now store the pull down filing fields
				List<TaxonomyEntry> singleSelectList = new List<TaxonomyEntry>();
				List<Microsoft.Office.Interop.Outlook.Attachment> archiveHandlerList = new List<Microsoft.Office.Interop.Outlook.Attachment>();

				// A true result means the dialog did not complete, so the method returns false
				// without submitting anything.
				if (RunSaveDialog(app, ActiveDocument, Silent, ShowFilingDialog , ButtonText ,HeaderText, categoriesToAppendOnSuccess  , Splasher, ref Subject, ref ItemName, ref SupportingDocumentName,
					BusinessImportanceInclusionSetting, PriorityInclusionSetting, AttachmentsToSecure, ref AutoFilings, ref singleSelectList, 
					 ref archiveHandlerList)) return false;



				if (!Silent){
					Splasher.UpdateSplash("Saving document properties");
				}

				// Create the document properties list which stores the key value pairs for a claim or matter
				List<FormFieldsKeyValuePairs> DocumentProperties = new List<FormFieldsKeyValuePairs>();

				DocumentProperties.Add(new FormFieldsKeyValuePairs() { DatabaseField = "ItemName", value = FullSubject });
				SetupEmailKVPs(ActiveDocument, xdoc, DocumentProperties);

				// The first single select entry is only moved into the document properties when a
				// lookup regex is configured and it holds key value pairs; it is then removed so
				// the repeater setup does not add it again.
				if (BusinessImportanceInclusionSetting >= 1 && singleSelectList != null && singleSelectList.Count >= 1)
				{
					TaxonomyEntry priorityField = singleSelectList[0];
					if (priorityField.PrimaryKVPS != null)
					{
						if (AutoMatchingLookupDocNameRegex != "")
						{
							if (singleSelectList.Count >= 1 && priorityField.PrimaryKVPS.Length >= 1)
							{
								DocumentProperties.AddRange(priorityField.PrimaryKVPS);
								singleSelectList.Remove(priorityField);
							}
						}
					}

					// Now handle the pull down menus
					SetupRepeaterFields(app, xdoc, BusinessImportanceInclusionSetting, RatingInclusionSetting, AutoFilings, singleSelectList, DocumentProperties);
				}



				var AttachmentsMode = GetXmlSetting(xdoc, "AttachmentsMode", "attachmentsmsg").ToStringOrNullToDefault("attachmentsmsg");
				string AttachmentsFilter = GetXmlSetting(xdoc, "AttachmentsFilter", "").ToStringOrNullToDefault("");

				// Now, finally, call the submit document... to save all to database
				DataRoomItemInformation newClaim = null;
				string msg;
				bool submitted = SubmitDataToGaltenia(app, ActiveDocument, throwExceptions, Silent, categoriesToAppendOnSuccess, Splasher,  Subject, ItemName, SupportingDocumentName, 
					archiveHandlerList, DocumentProperties, AutoFilings ,AttachmentsMode, AttachmentsFilter, out newClaim, out msg);
				// newClaim is only dereferenced here, after a successful submission with the
				// BrowserOutlook setting on.
				if (submitted && GetXmlSetting(xdoc, "BrowserOutlook", "False") == "True")
				{
					//Support the new internal item editor in the browser for outlook.
					if (!Silent) Splasher.UpdateSplash("Opening profile");
					string TransactionPart = "";
					if (newClaim.RunningMatters.Count() > 0)
					{
						// Example: with a first running matter whose DataID is 42, TransactionPart
						// becomes "&ReturnID=42&ListItemTransaction=true".
						TransactionPart = String.Format("&ReturnID={0}&ListItemTransaction=true", newClaim.RunningMatters[0].DataID);
					}

					//Should we use the new editclaimtabbed as the default edit item editor? - Added check to recheck the company switches to see if we should use the sper edit claim page in preview mode
					bool EnableInternalEditItem = (GetXmlSetting(xdoc, "EnableInternalEditItem", "false")).ToBooleanOrNullToDefault(false);
					if (EnableInternalEditItem)
					{
						if (!Silent)
						{
							string editClaimURL = String.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, newClaim.DataID, TransactionPart);
							// When taxonomy submission is skipped the editor page is told to
							// finish the upload after editing.
							if (SkipTaxonomySubmission) editClaimURL += "&uploadafter=true";

							CTXConnection(editClaimURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
						}
						else
						{
							// In silent mode the page is opened through the Dispatcher so the call
							// runs on its thread rather than the caller's.
							void OpenEditItem()
							{
								CTXConnection(string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, newClaim.DataID, TransactionPart), DialogAction.Default, null, new List<string>());
							}
							Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, (System.Action)OpenEditItem);
						}
					}
					else
					{
						// Call the function including the transaction part if items were sumitted.
						if (!Silent)
						{
							string filingURL = String.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, newClaim.DataID, TransactionPart);
							// The returned Process is disposed straight away; the browser is left
							// running.
							using (Process.Start(filingURL)) { }
						}
						else
						{
							void OpenBrowser()
							{
								CTXConnection(string.Format("{0}/editclaim.aspx?companyid={1}&listitemid={2}{3}", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, newClaim.DataID, TransactionPart), DialogAction.Default, null, new List<string>());
							}
							Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, (System.Action)OpenBrowser);
						}
					}
				}

				if (!Silent)
				{
					Splasher.Close();
				}

				// Call the refresh lists event 
				RefreshLists(this, new EventArgs());



				return submitted;


			}
			catch (System.Exception ex)
			{
				// Error management
				Logger("Error Processing document:" + ex.Message, ex.StackTrace, "OfficeGlobals.SubmitDocumentOutlook", true, true, false, ErrorType.CriticalError);
				return false;
			}
			finally
			{
				// The splash form is closed on every path, including early returns and errors; in
				// the non silent success path this is its second close.
				Splasher.Close();
			}
		}


		public void DownloadAndOpenSheet(SupportingDocumentInformation docInfo)
		{
			byte[] Filedata;
			string JSONString = "";
			string CompanyName = GalteniaCTX_CompanyName;
			string GUID = GalteniaCTX_CompanyGUID;

			string localFolder;
			string error;
			// Nothing happens when the download reports failure; an error text with a successful
			// download also stops the open.
			if ((DownloadEWSItem(docInfo.DocumentID,out Filedata, out error, out JSONString)))
			{
				if (!string.IsNullOrEmpty(error))
				{
					MessageBox.Show("Unable to insert document link");
				}
				else
				{
					if (!TryGetTempFilePath(docInfo.DocumentName + docInfo.Extension, out localFolder))
					{
						MessageBox.Show("Unable to open document: invalid document name");
						return;
					}
					File.WriteAllBytes(localFolder, Filedata);
					Microsoft.Office.Interop.Excel.Workbook o;

					// The workbook is opened writable; the only other argument given is true in
					// the twelfth position, all others use their defaults.
					o = (OfficeApplicationObject as Microsoft.Office.Interop.Excel.Application).Workbooks.Open(localFolder
						, Type.Missing, //missing        
						false, //readonly
						Type.Missing, //missing
						Type.Missing, //missing
						Type.Missing, //missing
						Type.Missing, //missing
						Type.Missing, //missing
						Type.Missing, //missing 
						Type.Missing, //missing
						Type.Missing, //missing
						true,
						Type.Missing, //missing
						Type.Missing, //missing
						Type.Missing); //missing    
					if (o != null)
					{
						o.Activate(); // open it
					}
					else
					{
						// A null workbook is reported as the file already being open.
						MessageBox.Show("Document " + localFolder + " already open");
					}

				}
			}

		}


		/// <summary>
		/// Returns false only for an invalid name or an exception, with err set; a download error
		/// is shown to the user yet still returns true.
		/// </summary>
		public bool DownloadAndOpenPresentation(SupportingDocumentInformation docInfo, out string err)
		{
			err = "";
			try
			{
				byte[] Filedata;
				string JSONString;
				string CompanyName = GalteniaCTX_CompanyName;
				string GUID = GalteniaCTX_CompanyGUID;

				string localFolder;
				string error;
				if ((DownloadEWSItem(docInfo.DocumentID, out Filedata, out error, out JSONString)))
				{
					if (!string.IsNullOrEmpty(error))
					{
						MessageBox.Show("Unable to insert document link");
						return true;
					}

					if (!TryGetTempFilePath(docInfo.DocumentName + docInfo.Extension, out localFolder))
					{
						err = "Invalid document name";
						return false;
					}

					// A locked file is neither overwritten nor opened, since it is most likely
					// already open in PowerPoint.
					if (!IsFileLocked(localFolder))
					{
						File.WriteAllBytes(localFolder, Filedata);

						Microsoft.Office.Interop.PowerPoint.Presentation o;

						// The three flags open the file writable, keep its own name rather than an
						// untitled copy, and show it in a window.
						o = (OfficeApplicationObject as Microsoft.Office.Interop.PowerPoint.Application).Presentations.Open(localFolder
							, Microsoft.Office.Core.MsoTriState.msoFalse
							, Microsoft.Office.Core.MsoTriState.msoFalse
							, Microsoft.Office.Core.MsoTriState.msoTrue);
					}
					else
					{
						MessageBox.Show("Cannot open presentation as file is currently open");
					}

				}
			}
			catch (System.Exception ex)
			{
				err = ex.Message;
				return false;
			}


			return true;
		}

		/// <summary>
		/// Resolves fileName against the temp folder and succeeds only if the result stays strictly
		/// inside it, so names holding ".." or a rooted path are refused. Null becomes the temp
		/// root itself and fails the length check.
		/// </summary>
		private static bool TryGetTempFilePath(string fileName, out string path)
		{
			string tempRoot = Path.GetFullPath(Path.GetTempPath());
			// Appending the separator stops a sibling folder whose name merely starts with the
			// temp folder's name from passing the prefix test.
			if (!tempRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				tempRoot += Path.DirectorySeparatorChar;
			}
			path = Path.GetFullPath(Path.Combine(tempRoot, fileName ?? ""));
			// The length test rejects a name that resolves to the temp root itself, such as an
			// empty name.
			return path.Length > tempRoot.Length && path.StartsWith(tempRoot, StringComparison.OrdinalIgnoreCase);
		}

	}
}
