/*
 * Renders the message text in a WebBrowser control, titled from the shared display values. Its
 * only button reports the message ID as read before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SydeNia
{
    /// <summary>
    /// Shows one system message from the server (HTML, already decoded by
    /// CheckForSystemMessages). Pressing OK tells the server the user has read it, so it is not
    /// shown again; closing the window any other way leaves it unread.
    /// </summary>
    public class frmSystemMessages : System.Windows.Forms.Form
    {
        public OfficeGlobals officeGlobals;
        public string MessageContent;
        public int MessageID;

        private System.Windows.Forms.WebBrowser wbMessage;
        private System.Windows.Forms.Button btnOK;

        private System.ComponentModel.IContainer components = null;

        public frmSystemMessages(string content, int messageID, OfficeGlobals oGlobals)
        {
            MessageContent = content;
            MessageID = messageID;
            officeGlobals = oGlobals;
            InitializeComponent();
        }

        private void frmSystemMessages_Load(object sender, EventArgs e)
        {
            // Falls back to a fixed title when the display values have not been loaded.
            this.Text = officeGlobals.DisplayValues != null ? officeGlobals.DisplayValues.TitleText : "Galtenia for Office";
            // A null message shows an empty page instead of failing.
            wbMessage.DocumentText = MessageContent ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The form closes only after this call returns.
            officeGlobals.LogSystemMessageRead(MessageID);
            this.DialogResult = DialogResult.OK;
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
            this.wbMessage = new System.Windows.Forms.WebBrowser();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // wbMessage
            // 
            this.wbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.wbMessage.Location = new System.Drawing.Point(12, 12);
            this.wbMessage.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbMessage.Name = "wbMessage";
            this.wbMessage.Size = new System.Drawing.Size(460, 300);
            this.wbMessage.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(397, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSystemMessages
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.wbMessage);
            this.MinimizeBox = false;
            this.Name = "frmSystemMessages";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Galtenia for Office";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSystemMessages_Load);
            this.ResumeLayout(false);
        }
    }
}
