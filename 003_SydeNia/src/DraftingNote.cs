/*
 * Shows a document's note and links to its drafting documents in a WinForms user control, and
 * passes user actions to its host through events. DisplayDraftingItems sets the read-only text box
 * and rebuilds the link panel. Clicking a link opens that document through the OfficeGlobals given
 * to the constructor and logs any exception instead of letting it escape. The profile link raises
 * OpenNoteEvent, and Close raises CloseNoteEvent carrying the checkbox state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    /// <summary>
    /// The drafting-note task pane: the note of the current document and its drafting documents.
    /// The add-in hosting it handles the events: open the note's profile, open the tree view, and
    /// close the pane (StopOpening = the note is not opened again for this document).
    /// </summary>
    public class DraftingNote : UserControl
    {
        public delegate void CloseNoteEventHandler(object sender, CloseNoteEventArgs e);
        public delegate void OpenNoteEventHandler(object sender, OpenNoteEventArgs e);
        public delegate void OpenTreeViewEventHandler(object sender, OpenTreeViewEventArgs e);

        public event CloseNoteEventHandler CloseNoteEvent;
        public event OpenNoteEventHandler OpenNoteEvent;
        public event OpenTreeViewEventHandler OpenTreeView;

        public OfficeGlobals officeGlobals;

        /// <summary>
        /// The document the pane belongs to, set by the add-in that creates it.
        /// </summary>
        public object AttachedDocument;

        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.FlowLayoutPanel pnlDocuments;
        private System.Windows.Forms.LinkLabel lnkOpenNote;
        private System.Windows.Forms.CheckBox chkStopOpening;
        private System.Windows.Forms.Button btnClose;

        private System.ComponentModel.IContainer components = null;

        public class CloseNoteEventArgs : EventArgs
        {
            public bool StopOpening { get; set; }

            public CloseNoteEventArgs(bool stopOpening)
            {
                StopOpening = stopOpening;
            }
        }

        public class OpenNoteEventArgs : EventArgs
        {
        }

        public class OpenTreeViewEventArgs : EventArgs
        {
            public int ApplicationID { get; set; }
            public int FolderID { get; set; }

            public OpenTreeViewEventArgs(int applicationID, int folderID)
            {
                ApplicationID = applicationID;
                FolderID = folderID;
            }
        }

        /// <summary>
        /// officeGlobals is stored before InitializeComponent; the link handler calls through it,
        /// so it must be set before any document link is clicked.
        /// </summary>
        public DraftingNote(OfficeGlobals oGlobals)
        {
            officeGlobals = oGlobals;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the note text (its HTML tags removed) and one link per drafting document; a link
        /// opens that document.
        /// </summary>
        public void DisplayDraftingItems(string Contents, SupportingDocumentInformation[] draftingDocuments)
        {
            // Contents passes through ToStringOrNullToDefault before tag stripping, and Trim drops
            // whitespace at both ends of the result.
            txtNote.Text = OfficeGlobals.StripTagsRegex(Contents.ToStringOrNullToDefault("")).Trim();
            // Clearing first makes a repeat call replace the links rather than append to them.
            pnlDocuments.Controls.Clear();
            // A null array leaves the panel empty while the note text above stays set.
            if (draftingDocuments == null) return;
            foreach (SupportingDocumentInformation doc in draftingDocuments)
            {
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                // Name and extension are joined with nothing between them, e.g. "Lease" and
                // ".docx" give the link text "Lease.docx".
                link.Text = doc.DocumentName.ToStringOrNullToDefault("") + doc.Extension.ToStringOrNullToDefault("");
                // The Tag carries the document to the shared click handler, which reads it back
                // with as-casts.
                link.Tag = doc;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(DocumentLink_LinkClicked);
                pnlDocuments.Controls.Add(link);
            }
        }

        private void DocumentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // If sender is not a LinkLabel, the as-cast yields null and the Tag access throws
                // NullReferenceException, which the catch below logs.
                officeGlobals.OpenDocumentCommon((sender as LinkLabel).Tag as SupportingDocumentInformation);
            }
            catch (Exception ex)
            {
                // Logged as MinorError with the stack trace and handler name, so one failed open
                // leaves the pane usable.
                officeGlobals.Logger("Error opening drafting document : " + ex.Message, ex.StackTrace, "DraftingNote.DocumentLink_LinkClicked", true, false, false, OfficeGlobals.ErrorType.MinorError);
            }
        }

        private void lnkOpenNote_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The null-conditional call makes a click do nothing when no host has subscribed.
            OpenNoteEvent?.Invoke(this, new OpenNoteEventArgs());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The checkbox is read at click time, so ticking it and then clicking Close sends
            // StopOpening true; the control does not hide or close itself, which is left to the
            // subscriber.
            CloseNoteEvent?.Invoke(this, new CloseNoteEventArgs(chkStopOpening.Checked));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 400 by 592 pane: the note box stretches with the pane on all sides, the link
        /// panel below it (y 432, height 100) widens with it and scrolls vertically, and the
        /// profile link, checkbox and Close button stay pinned to the bottom edge. SuspendLayout
        /// and the closing ResumeLayout and PerformLayout batch the layout work instead of redoing
        /// it on each property set.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNote = new System.Windows.Forms.TextBox();
            this.pnlDocuments = new System.Windows.Forms.FlowLayoutPanel();
            this.lnkOpenNote = new System.Windows.Forms.LinkLabel();
            this.chkStopOpening = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.BackColor = System.Drawing.Color.White;
            this.txtNote.Location = new System.Drawing.Point(6, 6);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(388, 420);
            this.txtNote.TabIndex = 0;
            // 
            // pnlDocuments
            // 
            this.pnlDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDocuments.AutoScroll = true;
            this.pnlDocuments.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlDocuments.Location = new System.Drawing.Point(6, 432);
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.Size = new System.Drawing.Size(388, 100);
            this.pnlDocuments.TabIndex = 1;
            this.pnlDocuments.WrapContents = false;
            // 
            // lnkOpenNote
            // 
            this.lnkOpenNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkOpenNote.AutoSize = true;
            this.lnkOpenNote.Location = new System.Drawing.Point(6, 542);
            this.lnkOpenNote.Name = "lnkOpenNote";
            this.lnkOpenNote.Size = new System.Drawing.Size(80, 13);
            this.lnkOpenNote.TabIndex = 2;
            this.lnkOpenNote.TabStop = true;
            this.lnkOpenNote.Text = "Open profile";
            this.lnkOpenNote.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenNote_LinkClicked);
            // 
            // chkStopOpening
            // 
            this.chkStopOpening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkStopOpening.AutoSize = true;
            this.chkStopOpening.Location = new System.Drawing.Point(6, 566);
            this.chkStopOpening.Name = "chkStopOpening";
            this.chkStopOpening.Size = new System.Drawing.Size(200, 17);
            this.chkStopOpening.TabIndex = 3;
            this.chkStopOpening.Text = "Do not show again for this document";
            this.chkStopOpening.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(319, 562);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DraftingNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkStopOpening);
            this.Controls.Add(this.lnkOpenNote);
            this.Controls.Add(this.pnlDocuments);
            this.Controls.Add(this.txtNote);
            this.Name = "DraftingNote";
            this.Size = new System.Drawing.Size(400, 592);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
