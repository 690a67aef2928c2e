/*
 * Hosts a WPF DownloadAssembly control inside a fixed-size, top-most WinForms dialog and turns its
 * button events into one DownloadAssemblyResult. The caller fills EwsID and Documents before
 * showing the form. On Load, these decide which events are wired and whether the download-all
 * button shows. Each wired handler records a result and closes the form, so the caller reads
 * Result after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Forms;

using WPFSharedLibrary;

namespace SydeNia {
	public class frmDownloadAssembly : Form {

		public int EwsID;
		public int DocumentID;
		public int ClaimID;
		public DownloadAssemblyResult Result;
		public Form SenderForm;

		public List<int> Documents;
		public List<int> TemplateIDList;
		public DataTable DocumentsTable;

		public string ReNavigateUrl;

		private ElementHost elementHost1;
		private DownloadAssembly downloadAssembly1;

		private IContainer components = null;

		/// <summary>
		/// Outcome the caller reads after the form closes; the handlers here assign only Open,
		/// Cancel, Preview and OpenAll.
		/// </summary>
		public enum DownloadAssemblyResult {
			Open,
			Cancel,
			Preview,
			Send,
			SignatureRoute,
			OpenAll
		}

		public frmDownloadAssembly() {
			InitializeComponent();
		}

		private void frmDownloadAssembly_Load(object sender, EventArgs e) {
			// Events are wired only for a positive EwsID, so with zero or a negative value the
			// hosted buttons raise nothing this form handles.
			if (EwsID > 0) {
				downloadAssembly1.EwsID = EwsID;
				downloadAssembly1.OnCancelClick += new EventHandler(btnCancel_Click);
				downloadAssembly1.OnOpenClick += new EventHandler(btnOpenDocument_Click);
				downloadAssembly1.OnPreviewClick += new EventHandler(btnPreview_Click);
				downloadAssembly1.OnOpenAllClick += new EventHandler(btnOpenAll_Click);
				// A null list counts as empty; with zero or one document the download-all option
				// is hidden.
				if (Documents == null || Documents.Count < 2) {
					downloadAssembly1.HideDownloadAllButton();
				}
			}
		}

		/// <summary>
		/// Each handler sets Result before Close so the value is in place when the caller resumes
		/// after the dialog.
		/// </summary>
		private void btnOpenAll_Click(object sender, EventArgs e) {
			Result = DownloadAssemblyResult.OpenAll;
			Close();
		}

		private void btnOpenDocument_Click(object sender, EventArgs e) {
			Result = DownloadAssemblyResult.Open;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			Result = DownloadAssemblyResult.Cancel;
			Close();
		}

		private void btnPreview_Click(object sender, EventArgs e) {
			Result = DownloadAssemblyResult.Preview;
			Close();
		}

		private void frmDownloadAssembly_FormClosing(object sender, FormClosingEventArgs e) {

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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadAssembly));
			this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			this.downloadAssembly1 = new WPFSharedLibrary.DownloadAssembly();
			this.SuspendLayout();
			// 
			// elementHost1
			// 
			this.elementHost1.Location = new System.Drawing.Point(-1, -1);
			this.elementHost1.Name = "elementHost1";
			this.elementHost1.Size = new System.Drawing.Size(269, 365);
			this.elementHost1.TabIndex = 0;
			this.elementHost1.Text = "elementHost1";
			this.elementHost1.Child = this.downloadAssembly1;
			// 
			// frmDownloadAssembly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(270, 361);
			this.Controls.Add(this.elementHost1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmDownloadAssembly";
			this.Text = "Download";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadAssembly_FormClosing);
			this.Load += new System.EventHandler(this.frmDownloadAssembly_Load);
			this.ResumeLayout(false);

		}
		#endregion

	}

}
