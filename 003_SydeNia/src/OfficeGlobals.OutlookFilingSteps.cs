/*
 * Turns an Outlook mail item into data for a server upload and handles the steps around filing it.
 * SetupEmailKVPs appends the body, sender, To/CC addresses and conversation values to a caller's
 * key/value list. ManageAttachments uploads the allowed attachments against newClaim.DataID, then
 * swaps the ones chosen for securing for shortcut attachments. RunSaveDialog either saves the
 * message silently to the cache as .msg or hands off to RunFilingDialog, which fills the same ref
 * outputs from the user's choices. CheckSwitchDocSite offers, at most once per setting value, to
 * repoint the service URLs when a document carries a different company GUID.
 */
using Office = Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;
using System.IO;
using System.Xml;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using PrileNex;
using Microsoft.Win32;

namespace SydeNia {
	public partial class OfficeGlobals {
		/// <summary>
		/// Each optional entry is added only when integrationXML names a target field, so an empty
		/// setting skips that entry.
		/// </summary>
		public void SetupEmailKVPs(MailItem ActiveDocument, XmlDocument integrationXML, List<GalteniaCTXDataService.FormFieldsKeyValuePairs> kvps) {
			#region Email Fields
			var DatabaseField = GetXmlSetting(integrationXML, "EmailContentsField", "");
			// Convert.ToBoolean accepts only "true"/"false" text (any case), so any other value in
			// this setting throws a FormatException.
			var SaveAsType = Convert.ToBoolean(GetXmlSetting(integrationXML, "EmailContentsFieldAsHtml", "false"));
			if (!string.IsNullOrEmpty(DatabaseField)) {
				kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = DatabaseField, value = SaveAsType ? ActiveDocument.HTMLBody : ActiveDocument.Body });
			}
			var DatabaseField2 = GetXmlSetting(integrationXML, "EmailSenderAddressField", "");
			if (DatabaseField2 != "") {
				if (ActiveDocument.Sender != null && ActiveDocument.SenderEmailType != null) {
					string emailadd = "";
					// For Exchange ("EX") senders the Exchange user's primary SMTP address is
					// used; otherwise SenderEmailAddress is used, and if neither is available the
					// pair is still added with an empty value.
					if (ActiveDocument.SenderEmailType == "EX" && ActiveDocument.Sender.GetExchangeUser() != null && ActiveDocument.Sender.GetExchangeUser().PrimarySmtpAddress != null) {
						emailadd = ActiveDocument.Sender.GetExchangeUser().PrimarySmtpAddress.ToString();
					}
					else if (ActiveDocument.SenderEmailAddress != null) {
						emailadd = ActiveDocument.SenderEmailAddress.ToStringOrNullToDefault();
					}
					kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = DatabaseField2, value = emailadd });
				}
			}
			var DatabaseField3 = GetXmlSetting(integrationXML, "EmailSenderDisplayField", "");
			if (DatabaseField3 != "") {
				// The display name is skipped when it is empty, unlike the sender address, which
				// can be added blank.
				if (ActiveDocument.SenderName != null && ActiveDocument.SenderName.ToStringOrNullToDefault() != "") {
					kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = DatabaseField3, value = ActiveDocument.SenderName.ToStringOrNullToDefault() });
				}
			}
			var DatabaseField4 = GetXmlSetting(integrationXML, "EmailToField", "");
			if (DatabaseField4 != "") {
				// The To string is only a guard; the addresses come from the Recipients collection
				// filtered to To recipients.
				if (ActiveDocument.To != null && ActiveDocument.To.ToStringOrNullToDefault() != "") {
					var ws = "";
					foreach (Microsoft.Office.Interop.Outlook.Recipient w in ActiveDocument.Recipients) {
						if (w.Type == (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo) {
							// As with the sender, Exchange entries give their primary SMTP address
							// and all others give Recipient.Address.
							if (w.AddressEntry != null && w.AddressEntry.Type != null && w.AddressEntry.Type == "EX" && w.AddressEntry.GetExchangeUser() != null && w.AddressEntry.GetExchangeUser().PrimarySmtpAddress != null) {
								ws += w.AddressEntry.GetExchangeUser().PrimarySmtpAddress + ";";
							}
							else {
								ws += w.Address + ";";
							}
						}
					}
					// Drops the trailing separator, so two To recipients give "a@x;b@y".
					ws = ws.TrimEnd(';');
					kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = DatabaseField4, value = ws });
				}
			}
			var DatabaseField5 = GetXmlSetting(integrationXML, "EmailCCField", "");
			if (DatabaseField5 != "") {
				// Same construction as the To field, filtered to CC recipients.
				if (ActiveDocument.CC != null && ActiveDocument.CC.ToStringOrNullToDefault() != "") {
					var ws = "";
					foreach (Microsoft.Office.Interop.Outlook.Recipient w in ActiveDocument.Recipients) {
						if (w.Type == (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC) {
							if (w.AddressEntry != null && w.AddressEntry.Type != null && w.AddressEntry.Type == "EX" && w.AddressEntry.GetExchangeUser() != null && w.AddressEntry.GetExchangeUser().PrimarySmtpAddress != null) {
								ws += w.AddressEntry.GetExchangeUser().PrimarySmtpAddress + ";";
							}
							else {
								ws += w.Address + ";";
							}
						}
					}
					ws = ws.TrimEnd(';');
					kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = DatabaseField5, value = ws });
				}
			}
			// These two keys are added on every call, whatever the configuration says.
			kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = "EmailConversationID", value = ActiveDocument.ConversationID });
			kvps.Add(new GalteniaCTXDataService.FormFieldsKeyValuePairs() { DatabaseField = "EmailEntryID", value = ActiveDocument.ConversationIndex });
			#endregion
		}

		/// <summary>
		/// Stops at the first failed upload and returns the error text with ErrorThrown set, so
		/// later attachments are not uploaded and none are replaced. On success it returns the Err
		/// text from the last upload, or the input Err if nothing was uploaded.
		/// </summary>
		private string ManageAttachments(MailItem ActiveDocument, bool throwExceptions, bool Silent, 
			frmSplash splash, List<Attachment> attToSecure, GalteniaCTXDataService.DataRoomItemInformation newClaim, string Err, 
			string AttachmentsMode, string AttachmentsFilter, out bool ErrorThrown) {
			ErrorThrown = false;
			var removedlist = new List<int>();
			var addedlist = new Dictionary<int, string>();
			if (AttachmentsMode.Contains("attachments")) {
				// Outlook's Attachments collection is 1-based, so the loop runs from 1 to Count
				// inclusive.
				for (var i = 1; i < ActiveDocument.Attachments.Count + 1; i++) {
					var aAttachment = ActiveDocument.Attachments[i];
					bool allowfile = true;
					// Filter entries match a whole file name or a bare extension,
					// case-insensitively; with "pdf,notes.txt", "Report.PDF" matches by extension
					// and "notes.txt" by name.
					if (AttachmentsMode.Contains("exclude") && AttachmentsFilter != "") {
						foreach (var f in AttachmentsFilter.Split(',')) {
							if (aAttachment.FileName.ToLower() == f.ToLower()) allowfile = false;
							else if (Path.GetExtension(aAttachment.FileName).ToLower() == "." + f.ToLower()) allowfile = false;
						}
					}
					// When the mode contains both "exclude" and "include", this block resets
					// allowfile, so the include result wins.
					if (AttachmentsMode.Contains("include") && AttachmentsFilter != "") {
						allowfile = false;
						foreach (var f in AttachmentsFilter.Split(',')) {
							if (aAttachment.FileName.ToLower() == f.ToLower()) allowfile = true;
							else if (Path.GetExtension(aAttachment.FileName).ToLower() == "." + f.ToLower()) allowfile = true;
						}
					}
					if (allowfile == false) continue;
					if (!Silent) { splash.UpdateSplash("Uploading Attachment: " + aAttachment.DisplayName); }
					// Each attachment goes through its own temp file, which the finally block
					// deletes whether the upload succeeds, fails or throws.
					var tempFileName = System.IO.Path.GetTempFileName();
					var supportingid = 0;
					try {
						aAttachment.SaveAsFile(tempFileName);
    
						if (!UploadSupportingDocumentToListItemRetrievesDocument(true, GetFileBytes(tempFileName), aAttachment.FileName, "", newClaim.DataID, out Err, out supportingid)) {
							Logger("Error Processing document:" + Err, "", "OfficeGlobals.ManageAttachments", true, true, false, ErrorType.CriticalError);
							ErrorThrown = true;
							return Err;
						}
					}
					catch (System.Exception ex) {
						Logger("Error Processing document:" + ex.Message, ex.StackTrace, "OfficeGlobals.ManageAttachments", true, true, false, ErrorType.CriticalError);
						ErrorThrown = true;
						return Err;
					}
					finally {
						if (File.Exists(tempFileName)) File.Delete(tempFileName);
					}
					// Only attachments the user picked for securing are recorded, keyed by their
					// 1-based position.
					if (attToSecure.Contains(aAttachment)) {
						var url = GetDocumentDownloadLink(supportingid);

						var newshortcut = BuildHTMLShortcut(aAttachment, url);

						addedlist.Add(i, newshortcut);
						removedlist.Add(i);
					}
				}
			}
			// Replacements are applied from the highest index down, so removing one attachment
			// never shifts the positions of those still to be replaced.
			removedlist.Sort();
			removedlist.Reverse();
			foreach (var r in removedlist) {
				ActiveDocument.Attachments.Remove(r);
				// The shortcut is inserted at the same position r, so it takes the removed
				// attachment's place in the list.
				ActiveDocument.Attachments.Add(addedlist[r], OlAttachmentType.olByValue, r);
				// The shortcut value is treated as a local file path and deleted once it has been
				// attached.
				if (File.Exists(addedlist[r])) File.Delete(addedlist[r]);
			}
			return Err;
		}

		/// <summary>
		/// Returns true only when the filing dialog is cancelled. Otherwise FileName, Filelocation
		/// and FileExt hold the cleaned name, the cache path and ".msg".
		/// </summary>
		private bool RunSaveDialog(dynamic app, MailItem ActiveDocument, bool Silent, bool ShowFilingDialog, string ButtonText, string HeaderText, string categoriesOriginal, frmSplash splash, ref string FileName, ref string Filelocation, ref string FileExt, int iTaxonomyID, int iDefaultTaxonomyParent, List<PrileNex.AttachmentToSecure> attachments, ref Dictionary<string, List<string>> filings, ref List<GalteniaCTXDataService.TaxonomyEntry> extrafilings, ref List<Attachment> attToSecure) {
			string newPath;
			if (!Silent & ShowFilingDialog) return RunFilingDialog(app, ActiveDocument, Silent, ButtonText, HeaderText, categoriesOriginal, splash, ref FileName, ref Filelocation, ref FileExt, iTaxonomyID, iDefaultTaxonomyParent, attachments, ref filings, ref extrafilings, ref attToSecure);
			else {
				// Without the dialog, the caller's FileName is kept after illegal characters are
				// stripped.
				FileName = OfficeGlobals.RemoveIllegalFileChars(FileName);
				Filelocation = SaveFileToCache(FileName, ActiveDocument, false, ".msg", out newPath);
				FileExt = ".msg";
			}
			return false;
		}

		/// <summary>
		/// The filing dialog of RunSaveDialog: true when the user cancels it.
		/// </summary>
		private bool RunFilingDialog(dynamic app, MailItem ActiveDocument, bool Silent, string ButtonText, string HeaderText, string categoriesOriginal, frmSplash splash, ref string FileName, ref string Filelocation, ref string FileExt, int iTaxonomyID, int iDefaultTaxonomyParent, List<PrileNex.AttachmentToSecure> attachments, ref Dictionary<string, List<string>> filings, ref List<GalteniaCTXDataService.TaxonomyEntry> extrafilings, ref List<Attachment> attToSecure) {
			string newPath;
			// The splash is hidden while the modal form is open; it is shown again on OK, or
			// closed on cancel, unless Silent.
			splash.Hide();
			// The taxonomy manager is offered only when the user's permission list contains
			// "AllowManageTaxonomy".
			var ShowTaxonomyManager = (app as GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowManageTaxonomy");
			using (var frmSave = new frmSaveToCacheOutlook(app, ButtonText, HeaderText, ShowTaxonomyManager, this)) {
				frmSave.Filings = filings;
				frmSave.TaxonomyID = iTaxonomyID;
				frmSave.ApplicationID = app.DataID;
				frmSave.CurrentTaxonomyEntry = iDefaultTaxonomyParent;
				frmSave.Attachments = attachments;
				if (frmSave.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					FileName = RemoveIllegalFileChars(frmSave.FileName);
					Filelocation = this.SaveFileToCache(FileName, ActiveDocument, false, ".msg", out newPath);
					FileExt = ".msg";
					extrafilings = frmSave.SelectedExistingItems;
					filings =  frmSave.Filings;
					// attToSecure becomes just the attachments ticked for securing; it stays
					// unchanged if the form has no attachment list.
					if (frmSave.Attachments != null) attToSecure = frmSave.Attachments.Where(x => x.SelectedToSecure).Select(x => x.OriginalObject as Microsoft.Office.Interop.Outlook.Attachment).ToList();
				}
				else {
					// On cancel, the mail's original categories are restored and saved; a save
					// failure is only logged as minor and the cancel still proceeds.
					ActiveDocument.Categories = categoriesOriginal;
					try {
						ActiveDocument.Save();
					}
					catch (System.Exception esave) {
						this.Logger("Save MailItem Error : " + esave.Message, esave.StackTrace, "OfficeGlobal.RunSaveDialog", false, false, true, ErrorType.MinorError);
					}
					if (!Silent) splash.Close();
					return true;
				}
			}
			if (!Silent) splash.Show();
			return false;
		}

		/// <summary>
		/// The setting value is recorded in switchIDS before any prompt, so each value is checked
		/// once even if the GUIDs match, no URL is found or the user declines.
		/// </summary>
		public void CheckSwitchDocSite(string DocIDSetting, string extractedAdmincoGuid) {
			if (DocIDSetting.ToStringOrNullToDefault() != "" && !switchIDS.Contains(DocIDSetting.ToStringOrNullToDefault()) && extractedAdmincoGuid.ToStringOrNullToDefault() != "" && GalteniaCTX_CompanyGUID.ToStringOrNullToDefault() != "") {
				switchIDS.Add(DocIDSetting.ToStringOrNullToDefault());
				// GUIDs are compared case-insensitively, so a difference in case alone does not
				// trigger a switch.
				if (GalteniaCTX_CompanyGUID.ToLower() != extractedAdmincoGuid.ToLower()) {
					var newURL = LookupURLByAdminGUID(extractedAdmincoGuid);
					if (newURL != "") {
						var res = MessageBox.Show(string.Format(DisplayValues.SwitchInstanceText, newURL), "Galtenia for Office", MessageBoxButtons.YesNo);
						if (res == System.Windows.Forms.DialogResult.Yes) {
							GalteniaCTX_WebRoot = newURL;
							// The service URL is derived from the new root: a root R becomes R +
							// "/webservices/syseroctxdataservice.asmx".
							GalteniaCTX_DataWebserviceURL = newURL + "/webservices/syseroctxdataservice.asmx";
							// The new URLs are saved to the registry before LoadUser, so the user
							// reload runs against the switched instance.
							SaveRegistrySettings();
							LoadUser();
						}
					}
				}
			}
		}
	}
}
