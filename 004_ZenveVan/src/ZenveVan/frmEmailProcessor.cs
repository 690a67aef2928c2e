using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using SydeNia;

namespace ZenveVan
{
    /// <summary>
    /// Files the e-mails selected in the explorer into one data room, one after the other, through the shared
    /// Outlook submission (OfficeGlobals.SubmitDocumentOutlook: the filing dialog unless SkipTaxonomySubmission is
    /// set, then the upload). The ribbon sets EmailsToProcess and application (the DataRoomInformation or
    /// DataRoomInformation2 chosen) and shows the form; it shows its progress and closes when all are done.
    /// </summary>
    public partial class frmEmailProcessor : Form
    {
        public List<MailItem> EmailsToProcess = new List<MailItem>();
        public object application;

        private Label lblStatus;
        private ProgressBar pbEmails;

        public frmEmailProcessor()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.pbEmails = new ProgressBar();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(360, 20);
            this.lblStatus.Text = "Filing e-mails";
            // 
            // pbEmails
            // 
            this.pbEmails.Location = new Point(12, 40);
            this.pbEmails.Name = "pbEmails";
            this.pbEmails.Size = new Size(360, 20);
            // 
            // frmEmailProcessor
            // 
            this.ClientSize = new Size(384, 72);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbEmails);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmailProcessor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Filing e-mails";
            this.Shown += new EventHandler(this.frmEmailProcessor_Shown);
            this.ResumeLayout(false);
        }

        private void frmEmailProcessor_Shown(object sender, EventArgs e)
        {
            ProcessEmails();
            Close();
        }

        /// <summary>
        /// Each e-mail is filed on its own; a failure is logged and the next one is still filed.
        /// </summary>
        private void ProcessEmails()
        {
            pbEmails.Maximum = Math.Max(1, EmailsToProcess.Count);
            for (int i = 0; i < EmailsToProcess.Count; i++)
            {
                MailItem mail = EmailsToProcess[i];
                try
                {
                    lblStatus.Text = String.Format("Filing e-mail {0} of {1}: {2}", i + 1, EmailsToProcess.Count, mail.Subject.ToStringOrNullToDefault());
                    lblStatus.Refresh();
                    AppGlobals.officeGlobals.SubmitDocumentOutlook(application, mail, false, false, !AppGlobals.officeGlobals.SkipTaxonomySubmission, "Save", "Save Message", false);
                }
                catch (System.Exception ex)
                {
                    AppGlobals.officeGlobals.Logger("Error filing e-mail " + ex.Message, ex.StackTrace, "frmEmailProcessor.ProcessEmails", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                }
                pbEmails.Value = i + 1;
            }
        }
    }
}
