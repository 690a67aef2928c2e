/*
 * Shows earlier comments read-only above an editable box for the new comment, as a modal dialog.
 * Load fills both boxes and restores the window bounds saved in officeGlobals. FormClosing saves
 * the bounds back, so the next dialog opens where this one was left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SydeNia
{
    /// <summary>
    /// Asks for the comment of a new version. The caller sets officeGlobals and PreviousComment,
    /// shows the dialog and reads Comment when the result is OK.
    /// </summary>
    public class frmComment : System.Windows.Forms.Form
    {
        public OfficeGlobals officeGlobals;
        public string PreviousComment = "";
        /// <summary>
        /// Load also shows this value in the edit box, so text set before showing becomes the
        /// starting comment.
        /// </summary>
        public string Comment = "";

        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.TextBox txtPrevious;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private System.ComponentModel.IContainer components = null;

        public frmComment()
        {
            InitializeComponent();
        }

        private void frmComment_Load(object sender, EventArgs e)
        {
            txtPrevious.Text = PreviousComment;
            txtComment.Text = Comment;
            // The size and position kept in the settings (CommentBox*) are used once they have
            // been set; 0 leaves the designer's values.
            if (officeGlobals != null && officeGlobals.CommentBoxWidth > 0 && officeGlobals.CommentBoxHeight > 0)
            {
                // Without Manual, the designer's CenterScreen would override the restored
                // position.
                this.StartPosition = FormStartPosition.Manual;
                this.Bounds = new Rectangle(officeGlobals.CommentBoxPositionLeft, officeGlobals.CommentBoxPositionTop, officeGlobals.CommentBoxWidth, officeGlobals.CommentBoxHeight);
            }
        }

        private void frmComment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on OK, Cancel and the title-bar close alike. Skipping maximized or minimized
            // states keeps those bounds, such as a minimized window's size, out of the settings.
            if (officeGlobals != null && this.WindowState == FormWindowState.Normal)
            {
                officeGlobals.CommentBoxWidth = this.Width;
                officeGlobals.CommentBoxHeight = this.Height;
                officeGlobals.CommentBoxPositionLeft = this.Left;
                officeGlobals.CommentBoxPositionTop = this.Top;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK copies the text back, so Cancel leaves Comment as the caller set it.
            Comment = txtComment.Text;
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

        /// <summary>
        /// AcceptButton makes Esc's partner Enter press OK, even inside the multiline comment box,
        /// because AcceptsReturn stays false; CancelButton maps Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrevious = new System.Windows.Forms.Label();
            this.txtPrevious = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrevious
            // 
            this.lblPrevious.AutoSize = true;
            this.lblPrevious.Location = new System.Drawing.Point(12, 9);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(102, 13);
            this.lblPrevious.TabIndex = 0;
            this.lblPrevious.Text = "Previous comments:";
            // 
            // txtPrevious
            // 
            this.txtPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrevious.Location = new System.Drawing.Point(12, 25);
            this.txtPrevious.Multiline = true;
            this.txtPrevious.Name = "txtPrevious";
            this.txtPrevious.ReadOnly = true;
            this.txtPrevious.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrevious.Size = new System.Drawing.Size(410, 100);
            this.txtPrevious.TabIndex = 1;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 134);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(54, 13);
            this.lblComment.TabIndex = 2;
            this.lblComment.Text = "Comment:";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(12, 150);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(410, 100);
            this.txtComment.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(266, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(347, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmComment
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 295);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtPrevious);
            this.Controls.Add(this.lblPrevious);
            this.MinimizeBox = false;
            this.Name = "frmComment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comment";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmComment_FormClosing);
            this.Load += new System.EventHandler(this.frmComment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
