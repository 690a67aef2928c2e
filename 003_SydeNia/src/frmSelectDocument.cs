/*
 * Offers two ways to store the active document: add it to the item as a new document under a typed
 * file name, or save it over one of the item's listed documents as a new version. The Load handler
 * fills the list box and a parallel list of document IDs from docInfo, then picks the starting
 * option. SetEnabled keeps only the chosen option's control active. The OK handler checks the
 * choice and writes it to DocumentNumber and FileName. docInfo and ActiveDocumentName must be set
 * before the form loads, because Load reads them then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    /// <summary>
    /// Asked when the active document is saved to an existing item (docInfo): either as a new
    /// document of the item, named FileName (DocumentNumber -1), or as a new version of one of the
    /// item's documents (DocumentNumber is that document's ID). The caller reads both after OK.
    /// </summary>
    public class frmSelectDocument : System.Windows.Forms.Form
    {
        public OfficeGlobals officeGlobals;
        public string ActiveDocumentName = "";
        public DataRoomItemInformation docInfo;
        /// <summary>
        /// Starts at -1. It keeps that value unless OK is pressed with an existing document chosen.
        /// </summary>
        public int DocumentNumber = -1;
        public string FileName = "";

        /// <summary>
        /// Index i holds the ID of the list box entry at index i, so the two are filled and cleared
        /// together.
        /// </summary>
        private List<int> documentIDs = new List<int>();

        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.RadioButton rbNewDocument;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.RadioButton rbNewVersion;
        private System.Windows.Forms.ListBox lstDocuments;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private System.ComponentModel.IContainer components = null;

        public frmSelectDocument(OfficeGlobals oGlobals)
        {
            officeGlobals = oGlobals;
            InitializeComponent();
        }

        private void frmSelectDocument_Load(object sender, EventArgs e)
        {
            txtFileName.Text = ActiveDocumentName;
            lstDocuments.Items.Clear();
            documentIDs.Clear();
            // Stays -1 when no name matches. Only the first document whose name matches
            // case-insensitively is taken, so with duplicate names the earlier one wins.
            int matching = -1;
            if (docInfo != null)
            {
                lblItem.Text = docInfo.ItemName;
                if (docInfo.SupportingDocuments != null)
                {
                    foreach (SupportingDocumentInformation doc in docInfo.SupportingDocuments)
                    {
                        // The list shows name and extension joined, for example "Report" and
                        // ".docx" give "Report.docx", and that joined text is what
                        // ActiveDocumentName is compared against.
                        string name = doc.DocumentName.ToStringOrNullToDefault("") + doc.Extension.ToStringOrNullToDefault("");
                        documentIDs.Add(doc.DocumentID);
                        lstDocuments.Items.Add(name);
                        // A document with the active document's name is offered as the default
                        // choice.
                        if (matching == -1 && string.Equals(name, ActiveDocumentName, StringComparison.CurrentCultureIgnoreCase)) matching = lstDocuments.Items.Count - 1;
                    }
                }
            }
            // With no documents the version option cannot be chosen, so OK's list branch is
            // reached only when the list has entries.
            rbNewVersion.Enabled = lstDocuments.Items.Count > 0;
            if (matching > -1)
            {
                rbNewVersion.Checked = true;
                lstDocuments.SelectedIndex = matching;
            }
            else
            {
                rbNewDocument.Checked = true;
                // A first entry is preselected so that switching to the version option already has
                // a document chosen.
                if (lstDocuments.Items.Count > 0) lstDocuments.SelectedIndex = 0;
            }
            // Called directly so the enabled states match the chosen option even if no
            // CheckedChanged event has run.
            SetEnabled(null, null);
        }

        private void SetEnabled(object sender, EventArgs e)
        {
            // Both radio buttons' CheckedChanged events call this, so it runs twice per switch; it
            // reads only the current states, so the result is the same.
            txtFileName.Enabled = rbNewDocument.Checked;
            lstDocuments.Enabled = rbNewVersion.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbNewDocument.Checked)
            {
                // Text that is only spaces counts as empty, and the trimmed text is what is
                // stored.
                if (txtFileName.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter a file name.", this.Text);
                    return;
                }
                DocumentNumber = -1;
                FileName = txtFileName.Text.Trim();
            }
            else
            {
                if (lstDocuments.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a document.", this.Text);
                    return;
                }
                // The selected index is turned into the server's document ID through documentIDs.
                DocumentNumber = documentIDs[lstDocuments.SelectedIndex];
                // FileName receives the list text, which is the name and extension joined.
                FileName = lstDocuments.SelectedItem.ToString();
            }
            // The two checks above return without setting this, so the form stays open until the
            // input is valid.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblItem = new System.Windows.Forms.Label();
            this.rbNewDocument = new System.Windows.Forms.RadioButton();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.rbNewVersion = new System.Windows.Forms.RadioButton();
            this.lstDocuments = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(12, 9);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(410, 20);
            this.lblItem.TabIndex = 0;
            // 
            // rbNewDocument
            // 
            this.rbNewDocument.AutoSize = true;
            this.rbNewDocument.Location = new System.Drawing.Point(12, 35);
            this.rbNewDocument.Name = "rbNewDocument";
            this.rbNewDocument.Size = new System.Drawing.Size(150, 17);
            this.rbNewDocument.TabIndex = 1;
            this.rbNewDocument.Text = "Add as a new document:";
            this.rbNewDocument.CheckedChanged += new System.EventHandler(this.SetEnabled);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(30, 58);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(392, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // rbNewVersion
            // 
            this.rbNewVersion.AutoSize = true;
            this.rbNewVersion.Location = new System.Drawing.Point(12, 88);
            this.rbNewVersion.Name = "rbNewVersion";
            this.rbNewVersion.Size = new System.Drawing.Size(180, 17);
            this.rbNewVersion.TabIndex = 3;
            this.rbNewVersion.Text = "Save as a new version of:";
            this.rbNewVersion.CheckedChanged += new System.EventHandler(this.SetEnabled);
            // 
            // lstDocuments
            // 
            this.lstDocuments.Location = new System.Drawing.Point(30, 111);
            this.lstDocuments.Name = "lstDocuments";
            this.lstDocuments.Size = new System.Drawing.Size(392, 134);
            this.lstDocuments.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(266, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(347, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSelectDocument
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 290);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstDocuments);
            this.Controls.Add(this.rbNewVersion);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.rbNewDocument);
            this.Controls.Add(this.lblItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDocument";
            this.ShowInTaskbar = false;
            this.Text = "Save to existing";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSelectDocument_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
