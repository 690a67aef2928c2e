/*
 * Shows a window with no control box, a progress image and one status line that starts as
 * officeGlobals.LoadingText. UpdateSplash then replaces that line at each stage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SydeNia
{
    /// <summary>
    /// The small progress window shown while a document is saved, submitted or opened. The caller
    /// shows it, reports each stage through UpdateSplash and closes (or disposes) it at the end.
    /// </summary>
    public class frmSplash : System.Windows.Forms.Form
    {
        public OfficeGlobals officeGlobals;
        private System.Windows.Forms.PictureBox picProgress;
        private System.Windows.Forms.Label lblStatus;

        private System.ComponentModel.IContainer components = null;

        public frmSplash(OfficeGlobals oGlobals)
        {
            officeGlobals = oGlobals;
            InitializeComponent();
            // officeGlobals must not be null, because it is read here during construction.
            lblStatus.Text = officeGlobals.LoadingText;
        }

        /// <summary>
        /// Shows the stage text and repaints at once, because the caller keeps the UI thread busy
        /// until the next stage.
        /// </summary>
        public void UpdateSplash(string statusText)
        {
            try
            {
                lblStatus.Text = statusText;
                this.Refresh();
            }
            catch (Exception ex)
            {
                // A failed update is logged as a minor error and not rethrown, so the caller's
                // save, submit or open carries on.
                officeGlobals.Logger("UpdateSplash : " + ex.Message, ex.StackTrace, "frmSplash.UpdateSplash", false, false, false, OfficeGlobals.ErrorType.MinorError);
            }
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
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // picProgress
            // 
            this.picProgress.Image = global::SydeNia.Properties.Resources.taskprog;
            this.picProgress.Location = new System.Drawing.Point(12, 12);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(32, 32);
            this.picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProgress.TabIndex = 0;
            this.picProgress.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(52, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(296, 32);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 56);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.picProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Galtenia";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
