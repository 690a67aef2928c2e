/*
 * Shows a document-action dialog: a WPF InsertDocumentControls panel on the left lists the
 * documents of a claim or of one supporting document, and an EO WebBrowser control on the right
 * previews the selected one. The constructor wires the panel's events and builds the progress
 * spinner and the browser. Load fills the list and restores window geometry kept in the shared
 * OfficeGlobals. Selecting a document works out edit rights and navigates the preview, and load
 * events pass each URL through CheckURL, which may rewrite it or sign in. Each action button
 * stores the chosen document and an InsertClauseResult, then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Windows.Controls.Primitives;
using EO.WinForm;
using PrileNex;
using SydeNia.GalteniaCTXDataService;
using WPFSharedLibrary;
using EO.WebBrowser;

namespace SydeNia {
	public class frmInsertClause : Form {

		/// <summary>
		/// Outcome the caller reads after the form closes; InsertResult starts as Cancel, so
		/// closing the window without pressing a button keeps that value.
		/// </summary>
		public enum InsertClauseResult {
			Insert,
			HyperLink,
			Open,
			Edit,
			Cancel,
			EasyComplete,
			Email,
			Attach,
			AttachPDF
		};

		/// <summary>
		/// Declared as object but read as List&lt;DataRoomInformation2&gt;; any other type makes
		/// the lookup in the selection-change handler throw, which is caught and logged.
		/// </summary>
		public object DataRoomsList;
		public OfficeGlobals officeGlobals;

		public InsertClauseResult InsertResult = InsertClauseResult.Cancel;
		public bool IsDocumentOpen;
		public bool attachMode = false;
		public PrileNex.DocumentInformation documentInformation;
		private Form devForm;
		public Form CreatingForm;
		public WebControl chromePreview;
		public PictureBox imgProgress = new PictureBox();

		private System.Windows.Forms.Panel panel1;
		private ElementHost elementHost1;
		private InsertDocumentControls insertDocumentControls1;
		private System.Windows.Forms.Panel pnlProgress;
		private System.Windows.Forms.Label lblDisabled;

		#region Chrome Preview

		/// <summary>
		/// Needs panel1 from InitializeComponent and a set officeGlobals, which supplies the
		/// license key, user agent and web root. Builds the browser control, hooks its navigation
		/// events and adds it to panel1, where it fills the area.
		/// </summary>
		public void InitializeChromiumPreviewBrowser() {
			EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);

			chromePreview = new EO.WinForm.WebControl();
			chromePreview.Location = new System.Drawing.Point(0, 0);
			chromePreview.MinimumSize = new System.Drawing.Size(20, 20);
			chromePreview.Dock = System.Windows.Forms.DockStyle.Fill;
			chromePreview.Name = "chromePreview";
			chromePreview.Size = new System.Drawing.Size(455, 450);
			chromePreview.TabIndex = 0;

			chromePreview.WebView = new EO.WebBrowser.WebView();
			chromePreview.WebView.LoadCompleted += WebView_LoadCompleted;
			chromePreview.WebView.LoadFailed += WebView_LoadFailed;
			chromePreview.WebView.BeforeNavigate += WebView_BeforeNavigate;

			chromePreview.WebView.SetAudioVolume(0.7);
			chromePreview.WebView.CustomUserAgent = officeGlobals.GetTargetedAgentString(DialogAction.Preview);
			if(officeGlobals.GalteniaCTX_WebRoot != null && officeGlobals.GalteniaCTX_WebRoot.Contains("://")) {
				string authurl = officeGlobals.GalteniaCTX_WebRoot.Split(new string[] { "://" }, StringSplitOptions.None)[1].Split('/')[0];
				if(officeGlobals.GalteniaCTX_NTLM != "") {
					authurl = officeGlobals.GalteniaCTX_NTLM;
				}
				chromePreview.WebView.Engine.Options.ExtraCommandLineArgs = "--auth-server-whitelist=\"" + authurl + "\"";
			} 
			panel1.Controls.Add(chromePreview);
		}

		/// <summary>
		/// F12 opens Chromium developer tools in a new window, but only for users with the
		/// AllowEditRoles permission; returning true consumes the key, and any other key goes to
		/// the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (officeGlobals.CheckUserPermission("AllowEditRoles", false)) {
				if (keyData == Keys.F12) {
					devForm = new Form();
					System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
					panel.Name = "DevTools";
					panel.AutoScroll = true;
					panel.BorderStyle = System.Windows.Forms.BorderStyle.None;
					panel.Dock = DockStyle.Fill;

					devForm.Name = "DevTools";
					devForm.Controls.Add(panel);
					devForm.AutoScroll = true;
					devForm.Show();
					devForm.Text = "Developer Tools";
					panel.BringToFront();

					// Dev tools render into the panel's window handle, so the form holding the
					// panel is shown first.
					chromePreview.WebView.ShowDevTools(panel.Handle);
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Runs CheckURL in classify-only mode (noNavigate true), so it neither shows the browser,
		/// rewrites the URL nor logs in; a true result cancels the navigation and stops loading.
		/// Exceptions are logged, not rethrown.
		/// </summary>
		private void WebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e) {
			try {
				var url = e.NewUrl.ToString().ToLower();
				e.Cancel = CheckURL(url, true);
				if(e.Cancel) {
					chromePreview.WebView.StopLoad();
				}
			} catch(Exception ex) {
				officeGlobals.Logger("Chrome Navigating : " + ex.Message, ex.StackTrace, "frmInsertClause.WebView_BeforeNavigate", false, true, false, OfficeGlobals.ErrorType.CriticalError);
			}
		}

		private void WebView_LoadFailed(object sender, LoadFailedEventArgs e) {
			officeGlobals.Logger("Chrome LoadFailed : " + e.ErrorMessage, "", "frmInsertClause.WebView_LoadFailed", false, true, false, OfficeGlobals.ErrorType.CriticalError);
		}

		/// <summary>
		/// The spinner is hidden before the check so it disappears even if CheckURL throws;
		/// CheckURL then runs in acting mode on the loaded URL.
		/// </summary>
		private void WebView_LoadCompleted(object sender, LoadCompletedEventArgs e) {
			pnlProgress.Visible = false;
			try {
				var url = (sender as EO.WebBrowser.WebView).Url;
				CheckURL(url, false);
			} catch(Exception ex) {
				officeGlobals.Logger("Chrome Document Loaded : " + ex.Message, ex.StackTrace, "frmInsertClaus.WebView_LoadComplete", false, true, false, OfficeGlobals.ErrorType.CriticalError);
			}			
		}

		#endregion

		private IContainer components = null;

		/// <summary>
		/// Order matters: controls must exist before events are hooked and the spinner is placed,
		/// and officeGlobals must be set before InitializeChromiumPreviewBrowser reads it.
		/// </summary>
		public frmInsertClause(OfficeGlobals oGlobal) {
			InitializeComponent();
			officeGlobals = oGlobal;
			officeGlobals.CheckForSystemMessages();
			insertDocumentControls1.OnCancelClicked += new EventHandler(btnCancel_Click);
			insertDocumentControls1.OnOpenClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnOpenClicked);
			insertDocumentControls1.OnEditClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnEditClicked);
			insertDocumentControls1.OnEasyCompleteClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnEasyCompleteClicked);
			insertDocumentControls1.OnInsertClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnInsertClicked);
			insertDocumentControls1.OnDocumentSelectionChanged += new DocumentInformationEventHandler(insertDocumentControls1_OnDocumentSelectionChanged);
			insertDocumentControls1.OnLinkInsertClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnLinkInsertClicked);
			insertDocumentControls1.OnAttachDocumentClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnAttachedDocumentClicked);
			insertDocumentControls1.OnAttachDocumentPDFClicked += new DocumentInformationEventHandler(insertDocumentControls1_OnAttachedDocumentPDFClicked);

			imgProgress.Image = Properties.Resources.ajax_loader;
			// Centres the spinner by integer halving; with the designer size 455x450 and a default
			// 100x50 picture box, x = 227 - 50 = 177 and y = 225 - 25 = 200.
			int x = pnlProgress.Width / 2 - imgProgress.Width / 2;
			int y = pnlProgress.Height / 2 - imgProgress.Height / 2;
			imgProgress.Anchor = AnchorStyles.None;
			imgProgress.Dock = DockStyle.None;
			imgProgress.Location = new System.Drawing.Point(x, y);
			pnlProgress.Controls.Add(imgProgress);	

			InitializeChromiumPreviewBrowser();
		}

		public void insertDocumentControls1_OnLinkInsertClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.HyperLink;
			Close();
		}

		/// <summary>
		/// Edit needs CanEditClaim. When the document's data room is in DataRoomsList, it also
		/// needs AllowUploadSupportingDocuments, or else pending documents plus
		/// AllowUploadDocumentVersionsPending. With no matching data room, the CanEditClaim result
		/// stands.
		/// </summary>
		private void insertDocumentControls1_OnDocumentSelectionChanged(object sender, DocumentInformationEventArgs e) {

			int ewsIDForDocument = e.DocumentInformation.ID;

			bool isAllowedToEdit = false;
			// errorLocation records the last step reached so the log shows where the try block
			// failed; a failure leaves isAllowedToEdit at whatever it held at that point.
			string errorLocation = "Start";
			int appID = 0;
			try {
				errorLocation = "GetApplicationIDByEWSID";
				appID = officeGlobals.GetDataRoomIDByEWSID(ewsIDForDocument);
				errorLocation = "Is DataRoomsList DataRoomInformation2";
				var currentDataRoom = (DataRoomsList as List<DataRoomInformation2>).Where(x => x.DataID == appID);
				isAllowedToEdit = officeGlobals.CanEditClaim(e.DocumentInformation.ClaimID);

				if (isAllowedToEdit && currentDataRoom != null && currentDataRoom.Count() >= 1) {
					errorLocation = "CanEditCheck";
					isAllowedToEdit = currentDataRoom.First().UserPermisions.Contains("AllowUploadSupportingDocuments") && isAllowedToEdit;

					if (!isAllowedToEdit) {
						isAllowedToEdit = currentDataRoom.First().PendingDocuments && currentDataRoom.First().UserPermisions.Contains("AllowUploadDocumentVersionsPending");
					}
				}
			} catch (Exception ex) {
				officeGlobals.Logger("OnDocumentSelectionChanged : " + errorLocation + " : AppID : " + appID.ToString() + " : " + ex.Message, ex.StackTrace, "frmInsertClause.insertDocumentControls1_OnDocumentSelectionChanged", true, true, false, OfficeGlobals.ErrorType.CriticalError);
			}

			string ext = Path.GetExtension(e.DocumentInformation.FileName);
			// Edit is offered only when the file's extension matches the host Office application's
			// formats; otherwise it is turned off regardless of the rights found above.
			if (officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Excel && officeGlobals.IsExcelDocument(ext) ||
				officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Word && officeGlobals.IsWordDocType(ext) ||
				officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Powerpoint && officeGlobals.IsPowerpointFormat(ext)) {
				insertDocumentControls1.canEdit = isAllowedToEdit;
			} else {
				insertDocumentControls1.canEdit = false;
			}
						
			// The preview URL carries the document id, the default company id and ctxoformat=true;
			// WebBrowserNavigate may still append ValidateEmail on the first connection.
			WebBrowserNavigate(officeGlobals.GalteniaCTX_WebRoot + "/officePreview.aspx?EWSID=" + ewsIDForDocument.ToString() + "&companyid=" + officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + "&ctxoformat=true");

			// Width is set to 805 after every selection, overriding any restored or user-set
			// width.
			Width = 805;
		}

		public void WebBrowserVisible(bool visible) {
			chromePreview.Visible = visible;
		}

		/// <summary>
		/// With noNavigate false, after a page load, it shows the browser unless the URL contains
		/// login2. It passes http URLs through ChromeQueryLib.ModifyCTXUrl and navigates to the
		/// result when valid. For a login2 page, it may sign in again.
		/// </summary>
		public bool CheckURL(string URL, bool noNavigate) {	
			if(!noNavigate && !URL.Contains("login2")) {
				WebBrowserVisible(true);
			}

			// Blank, empty and non-http URLs return here, before the Uri parsing below.
			if(URL.Equals("about:blank", StringComparison.CurrentCultureIgnoreCase) || string.IsNullOrEmpty(URL)) {
				return false;
			} else if(!URL.StartsWith("http", StringComparison.CurrentCultureIgnoreCase)) {
				return false;
			} else if(URL.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase)) {
				using(Process.Start(URL)) {
				}
				return false;
			} else {
				if(!noNavigate && !URL.Contains("login2")) {
					bool valid;
					string urlResult = ChromeQueryLib.ModifyCTXUrl(officeGlobals, DialogAction.Default, URL, out valid);
					if(valid) {
						WebBrowserNavigate(urlResult);
					}
				}

				Uri uri = new Uri(URL);
				string path = ChromeQueryLib.GetFileName(uri);
				var queryDictionary = System.Web.HttpUtility.ParseQueryString(uri.Query);

				// A one-time login URL built from ReturnURL is generated only when the loaded page
				// is login2 and carries no SingleUseGUID, so a page already holding the single-use
				// token is not redirected again.
				if(path.Equals("login2", StringComparison.CurrentCultureIgnoreCase) && !noNavigate) {
					if(queryDictionary["SingleUseGUID"] == null) {
						string ReturnURL = queryDictionary["ReturnURL"].ToStringOrNullToEmpty();
						string url = officeGlobals.GenerateOneTimeLoginURL(ReturnURL);
						//Perform Login internally
						WebBrowserNavigate(url);
					}
				}

				return false;
			}
		}

		/// <summary>
		/// On the first navigation into the web root (compared case-insensitively), sets the shared
		/// FirstChromeConnectionComplete flag and appends the user's email as ValidateEmail. It
		/// uses '&amp;' if the URL already has a query, so "officePreview.aspx?EWSID=5" gains
		/// "&amp;ValidateEmail=...". Later navigations by any form sharing the same officeGlobals
		/// pass unchanged.
		/// </summary>
		public void WebBrowserNavigate(string URL) {
			if (!officeGlobals.FirstChromeConnectionComplete) {
				if (URL.ToLower().Contains(officeGlobals.GalteniaCTX_WebRoot.ToLower())) {
					officeGlobals.FirstChromeConnectionComplete = true;

					if (!URL.Contains("ValidateEmail=")) {
						if (URL.Contains("?")) {
							URL = URL + "&ValidateEmail=" + officeGlobals.GalteniaBPM_Email;
						} else {
							URL = URL + "?ValidateEmail=" + officeGlobals.GalteniaBPM_Email;
						}
					}
				}
			}

			chromePreview.WebView.Url = URL;
		}

		private void insertDocumentControls1_OnEasyCompleteClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.EasyComplete;
			Close();
		}

		private void insertDocumentControls1_OnOpenClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.Open;
			Close();
		}

		private void insertDocumentControls1_OnAttachedDocumentPDFClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.AttachPDF;
			Close();
		}
		private void insertDocumentControls1_OnAttachedDocumentClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.Attach;
			Close();
		}

		private void insertDocumentControls1_OnEditClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.Edit;
			Close();
		}

		public void insertDocumentControls1_OnInsertClicked(object sender, DocumentInformationEventArgs e) {
			documentInformation = e.DocumentInformation;
			InsertResult = InsertClauseResult.Insert;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			InsertResult = InsertClauseResult.Cancel;
			Close();
		}

		/// <summary>
		/// Set by the caller before showing; a non-null claimInfo takes precedence over docInfo in
		/// Load.
		/// </summary>
		public GalteniaCTXDataService.SupportingDocumentInformation docInfo;
		public DataRoomItemInformation claimInfo;

		/// <summary>
		/// Requires either claimInfo with at least one supporting document, whose first id decides
		/// pending mode, or else docInfo. Non-Word hosts get non-Word options hidden. Stored
		/// geometry values of zero count as unset, keeping the designer's position and size.
		/// </summary>
		private void frmInsertClause_Load(object sender, EventArgs e) {
			int documentID = (claimInfo != null) ? claimInfo.SupportingDocuments[0].DocumentID : docInfo.DocumentID;
			insertDocumentControls1.PendingMode = officeGlobals.HasPendingVersion(documentID);
			if(claimInfo != null) {
				insertDocumentControls1.LoadClaimData(claimInfo.ItemName, ConversionClass.ConvertSupportingDocuments(claimInfo.SupportingDocuments), IsDocumentOpen, attachMode);
			} else {
				insertDocumentControls1.LoadClaimData(docInfo.DocumentName, new List<PrileNex.DocumentInformation> { ConversionClass.ConvertSupportingDocument(docInfo) }, IsDocumentOpen, attachMode);
			}

			if(officeGlobals.OfficeApp != OfficeGlobals.OfficeAppType.Word) {
				insertDocumentControls1.HideNonWordOptions();
			}

			if(officeGlobals.PreviewPositionLeft != 0) Left = officeGlobals.PreviewPositionLeft;
			if(officeGlobals.PreviewPositionTop != 0) Top = officeGlobals.PreviewPositionTop;
			if(officeGlobals.PreviewHeight != 0) Height = officeGlobals.PreviewHeight;
			if(officeGlobals.PreviewWidth != 0) Width = officeGlobals.PreviewWidth;
		}

		private void btnQuestionnaire_Click(object sender, EventArgs e) {
			
		}

		/// <summary>
		/// Saves position and size into officeGlobals so the next instance's Load restores them.
		/// </summary>
		private void frmInsertClause_FormClosing(object sender, FormClosingEventArgs e) {
			officeGlobals.PreviewPositionLeft = Left;
			officeGlobals.PreviewPositionTop = Top;
			officeGlobals.PreviewHeight = Height;
			officeGlobals.PreviewWidth = Width;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsertClause));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			this.insertDocumentControls1 = new WPFSharedLibrary.InsertDocumentControls();
			this.lblDisabled = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.pnlProgress);
			this.panel1.Controls.Add(this.lblDisabled);
			this.panel1.Location = new System.Drawing.Point(305, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(455, 450);
			this.panel1.TabIndex = 6;
			// 
			// pnlProgress
			// 
			this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(455, 450);
			this.pnlProgress.TabIndex = 0;
			//
			// elementHost1
			// 
			this.elementHost1.Location = new System.Drawing.Point(5, 5);
			this.elementHost1.Name = "elementHost1";
			this.elementHost1.Size = new System.Drawing.Size(300, 450);
			this.elementHost1.TabIndex = 7;
			this.elementHost1.Text = "elementHost1";
			this.elementHost1.Child = this.insertDocumentControls1;
			//
			// lblDisabled
			// 
			this.lblDisabled.AutoSize = true;
			this.lblDisabled.Location = new System.Drawing.Point(16, 15);
			this.lblDisabled.Name = "lblDisabled";
			this.lblDisabled.Size = new System.Drawing.Size(279, 13);
			this.lblDisabled.TabIndex = 0;
			this.lblDisabled.Text = "Preview now requires Galtenia version 1.18.0730 or above!";
			this.lblDisabled.Visible = false;
			// 
			// frmInsertClause
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(772, 462);
			this.Controls.Add(this.elementHost1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(5, 5);
			this.Name = "frmInsertClause";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Downloading";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsertClause_FormClosing);
			this.Load += new System.EventHandler(this.frmInsertClause_Load);
			this.panel1.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlProgress.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
