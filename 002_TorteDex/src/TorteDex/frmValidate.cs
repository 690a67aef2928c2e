using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DifferenceEngine;
using SydeNia;
using PrileNex;
using Word = Microsoft.Office.Interop.Word;


namespace TorteDex
{
    public partial class frmValidate : Form
    {
        /// <summary>
        /// The active document currently open in Word
        /// </summary>
        public Word.Document activedoc = null;
 
        /// <summary>
        /// A reference to the Word application object
        /// </summary>
        public Word.Application wordApplication = null;

        /// <summary>
        /// True to force the validation dialog to show even if autovalidation has been closed
        /// </summary>
        public bool ForceShow = false;

        /// <summary>
        /// The number of validateion errors found
        /// </summary>
        public int ValidationErrors = 0;

        /// <summary>
        /// Form constructor
        /// </summary>
        public frmValidate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Remove bold html formatting from a text string
        /// </summary>
        /// <param name="StringValue"></param>
        /// <returns></returns>
        private string RemoveHTML(string StringValue)
        {
            // Only these three exact sequences are replaced. Any other tag or entity passes
            // through unchanged.
            StringValue = StringValue.Replace("<b>", "") // opening tag
                                     .Replace("</b>", "") // closing tag
                                     .Replace("&#39;", "'"); // the single quote
            return StringValue;
        }

        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmValidate_Load(object sender, EventArgs e)
        {
            // capture the view and compare button events
            validationList1.ViewClicked += validationList1_ViewClicked;
            validationList1.CompareClicked += validationList1_CompareClicked;

            // get the user preference
            cbEnabledAutoValidation.Checked = AppGlobals.officeGlobals.UseAutoValidation;

            // Assigning Checked above raises CheckedChanged when the value differs from the
            // designer default, which writes the same preference back to the registry.
            try
            {
                // the active document and the word application
                this.activedoc = Globals.ThisAddIn.Application.ActiveDocument;
                this.wordApplication = Globals.ThisAddIn.Application;

                // bring this form to the front
                BringToFront();
                // The form stays topmost while validating so it is not hidden behind Word during
                // the bookmark checks.
                TopMost = true;

                // go validate this document
                int Errors = GoValidate();

                // return the number of errors
                ValidationErrors = Errors;

                // bring this form to the front again
                BringToFront();
                // TopMost is released once validation ends. The designer starts the form as
                // topmost.
                TopMost = false;
            }
            catch (Exception ex)
            {
                // log the error
                AppGlobals.officeGlobals.Logger("Validate Error : " + ex.Message, ex.StackTrace, "frmValidate.frmValidate_Load",true,true,false,OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Compare clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void validationList1_CompareClicked(object sender, BookmarkEventArgs e)
        {
            // the current bookmark
            string CurrentBookmarkName = e.Bookmark.BookmarkName;

            // the clause id for the clause being viewed is attached to the bookmark name
            string[] BookmarkNameParts = CurrentBookmarkName.Split('_');
            // This uses the same bookmark name layout as GoValidate, where index 2 is the clause
            // id.
            string ClauseID = BookmarkNameParts[2];

            // view the current clause in the document
            string CurrentDocumentClauseText = ViewCurrentClause(CurrentBookmarkName).Trim();

            // view latest revision of the clause
            string LatestRevisionOfClauseText = AppGlobals.officeGlobals.ViewLatestClause(Convert.ToInt32(ClauseID)).Trim();

            // go compare the differences
            TextDiff(CurrentDocumentClauseText, LatestRevisionOfClauseText, CurrentBookmarkName);
        }

        /// <summary>
        /// Go and check all the bookmarks in this document for validation
        /// purposes.  It will attempt to check the actual document to see if it
        /// is valid and no longer being edited.                    
        /// </summary>
        /// <returns></returns>
        private int GoValidate()
        {
            // a collection of valid bookmarks
            var ValidBookmarks = new List<Bookmark>();
            // Only removed and out-of-date clauses are counted. Valid entries are listed but never
            // add to the count.
            int Errors = 0;

            // go through the bookmarks in this document
            foreach (Word.Bookmark b in activedoc.Bookmarks)
            {
                string BookmarkName = b.Name;

                // is this a syserooctx data entry bookmark
                if (BookmarkName.IndexOf("Sys_"+AppGlobals.officeGlobals.GetBookMarkName(AppGlobals.officeGlobals.GalteniaCTX_CompanyName, "") + "_") > -1)
                {
                    // the bookmark name contains the old last edit date
                    string[] BookmarkParts = BookmarkName.Split('_');
                    // Split on '_', index 2 holds the clause id and index 3 the last-edit date, so
                    // the date format must not produce an underscore. A date that does not match
                    // ModifiedDateFormat makes ParseExact throw, which ends the whole run in the
                    // load handler's catch before the list is loaded.
                    string BookmarkLastEditDate = BookmarkParts[3];

                    // convert this string to date
                    DateTime OldBookmarkLastEditDate = DateTime.ParseExact(BookmarkLastEditDate, AppGlobals.officeGlobals.ModifiedDateFormat, System.Globalization.CultureInfo.InvariantCulture);

                    // from the database find the latest lastedit date
                    string LatestRevisionLastEditDate = "";
                    string ClauseID = BookmarkParts[2];
                    string ClauseName = "";
                    // A non-numeric id makes Convert.ToInt32 throw, with the same effect as a bad
                    // date.
                    int _clauseid = Convert.ToInt32(BookmarkParts[2]);

                    // get the latest supporting document information
                    SydeNia.GalteniaCTXDataService.SupportingDocumentInformation SD = AppGlobals.officeGlobals.GetDocumentDetails(_clauseid);

                    // update the clause id and the last revision date
                    LatestRevisionLastEditDate = SD.LastEditDate.ToString(AppGlobals.officeGlobals.ModifiedDateFormat);
                    ClauseName = SD.DocumentName;

                    // is this document still available
                    if (!AppGlobals.officeGlobals.DocumentIsAvailable(_clauseid))
                    {
                        // the document no longer exists
                        ValidBookmarks.Add(new Bookmark() { TextToShow = SD.DocumentName + " no longer exists.", BookmarkName = BookmarkName, InError = true });
                        Errors++;
                    }
                    else
                    {
                        // have we got a date
                        if (LatestRevisionLastEditDate != "")
                        {
                            // convert to a date from the latest revision string
                            DateTime NewLastEditDate = DateTime.ParseExact(LatestRevisionLastEditDate, AppGlobals.officeGlobals.ModifiedDateFormat, System.Globalization.CultureInfo.InvariantCulture);

                            // compare both dates
                            if (Math.Abs((OldBookmarkLastEditDate - NewLastEditDate).TotalSeconds) > 30)
                            {
                                // add a bookmark to show it is out of date
                                ValidBookmarks.Add(new Bookmark() { TextToShow = ClauseName + " is out of date.", BookmarkName = BookmarkName, InError = true });
                                Errors++;
                            }
                            else
                            {
                                // add a bookmark to show it is up to date
                                ValidBookmarks.Add(new Bookmark() { TextToShow = ClauseName + " is valid.", BookmarkName = BookmarkName, InError = false });
                            }
                        }
                        else
                        {
                            // no date to compare against
                            ValidBookmarks.Add(new Bookmark() { TextToShow = ClauseName + " is valid.", BookmarkName = BookmarkName, InError = false });
                        }                            
                    }
                }
            }

            // different results reasons
            validationList1.LoadBookmarks(ValidBookmarks);
            // The label counts every matched bookmark, valid ones included. One gives "1 item
            // require validation" and three give "3 items require validation".
            lblResults.Text = String.Format("{0} item{1} require validation", ValidBookmarks.Count, (ValidBookmarks.Count == 1 ? "" : "s")); 

            // return the errors

            return Errors;
        }

        /// <summary>
        /// The close click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// View the latest clause for a specific clause id
        /// </summary>
        /// <param name="ClaimID"></param>
        /// <returns></returns>
        private string ViewLatestClaimClause(int ClaimID)
        {
            // the block of clause data
            byte[] buffer = AppGlobals.officeGlobals.GetClaimClauseData(ClaimID);
            string ClauseText = "";
            if (buffer != null)
            {
                // write it to a temporary file
                string temp = Path.GetTempFileName() + ".docx";
                // The clause bytes are written to a file with a .docx name so Word can open them
                // as a document.
                File.WriteAllBytes(temp, buffer);

                // let's open that file 
                object filename = temp;
                // The file opens read-only without a conversion prompt and is kept out of the
                // recent files list.
                object confirmConversions = false;
                object readOnly = true;
                object addToRecentFiles = false;
                object visible = true;
                object doNotSaveChanges = false;
                object missing = System.Reflection.Missing.Value;

                try
                {
                    // open the document
                    Word.Documents Docs = wordApplication.Documents;
                    Word._Document doc = Docs.Open(ref filename,
                                           ref confirmConversions,
                                           ref readOnly,
                                           ref addToRecentFiles,
                                           ref missing,
                                           ref missing,
                                           ref missing,
                                           ref missing,
                                           ref missing,
                                           ref missing,
                                           ref missing,
                                           ref visible,
                                           ref missing,
                                           ref missing,
                                           ref missing,
                                           ref missing);

                    // get the formatted clause text
                    Word.Range clausePara = doc.Content.FormattedText;
                    ClauseText = clausePara.Text;

                    // close off with no changes
                    doc.Close(ref doNotSaveChanges, ref missing, ref missing);
                }
                catch { }
            }

            // An empty string comes back when there is no clause data or when opening or reading
            // the copy fails.
            return ClauseText;
        }


        /// <summary>
        /// Go compare these two bits of text or files 
        /// </summary>
        /// <param name="sFile"></param>
        /// <param name="dFile"></param>
        void TextDiff(string sFile, string dFile, string bookmarkName)
        {
            this.Cursor = Cursors.WaitCursor;

            // so this is the modified parts of the file - this is what we want to check
            // let's compare the differences
            DifferenceEngine.DiffList_TextFile source = null;
            DifferenceEngine.DiffList_TextFile destination = null;
            // There is no finally block, so each exit path resets the cursor itself.
            try
            {
                source = new DifferenceEngine.DiffList_TextFile(sFile);
                destination = new DifferenceEngine.DiffList_TextFile(dFile);
            }
            catch (Exception exp)
            {
                this.Cursor = Cursors.Default;
                AppGlobals.officeGlobals.Logger("File Error : " + exp.Message, exp.StackTrace, "frmValidate.TextDiff", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                return;
            }

            try
            {
                double seconds = 0.0;
                DifferenceEngine.DiffEngine diffEng = new DifferenceEngine.DiffEngine();

                seconds = diffEng.ProcessDiff(source, destination, DiffEngineLevel.Medium);

                // ok let's view the results either in a compare viewer or somewhere else
                System.Collections.ArrayList diffLines = diffEng.DiffReport();
                Results(source, destination, diffLines, seconds, bookmarkName);
            }
            catch (Exception exp)
            {
                this.Cursor = Cursors.Default;
                AppGlobals.officeGlobals.Logger("Compare Error : " + exp.Message, exp.StackTrace, "frmValidate.TextDiff", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                return;
            }

            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// View the results of the comparison
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <param name="DiffLines"></param>
        /// <param name="seconds"></param>
        private void Results(DifferenceEngine.DiffList_TextFile source, DifferenceEngine.DiffList_TextFile destination, System.Collections.ArrayList DiffLines, double seconds, string bookmarkName)
        {
            int counter = 1;
            RichTextBox rtxt = new RichTextBox();
            RichTextBox rtxt2 = new RichTextBox();
            int firstdiff = 1;
            foreach (DifferenceEngine.DiffResultSpan drs in DiffLines)
            {
                switch (drs.Status)
                {
                    case DiffResultSpanStatus.DeleteSource:
                        for (int index = 0; index < drs.Length; index++)
                        {
                            try
                            {
                                // firstdiff uses 1 both as its start value and as the "not yet
                                // set" mark. It keeps being overwritten while the box still has
                                // one line, and it becomes 0 when the first change comes before
                                // any text.
                                if (firstdiff == 1) firstdiff = rtxt.Lines.Length;
                                // Lines are joined with a single space rather than a line break,
                                // so Lines.Length only counts breaks inside the clause text
                                // itself.
                                if (rtxt.Text.Length > 0) rtxt.AppendText(" ");
                                // The caret is moved to the end and the back colour is set before
                                // appending, so the appended text takes that colour. Yellow marks
                                // text only in the document, light gray text only in the latest
                                // version, light green replaced text, and white unchanged text.
                                rtxt.SelectionStart = rtxt.Text.Length;
                                rtxt.SelectionBackColor = System.Drawing.Color.Yellow;
                                rtxt.AppendText(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + index)).Line);
                                counter++;
                            }
                            catch { }
                        }
                        break;

                    case DiffResultSpanStatus.NoChange:
                        for (int index = 0; index < drs.Length; index++)
                        {
                            try
                            {
                                if (rtxt.Text.Length > 0) rtxt.AppendText(" ");
                                rtxt.SelectionStart = rtxt.Text.Length;
                                rtxt.SelectionBackColor = System.Drawing.Color.White;
                                rtxt.AppendText(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + index)).Line);
                                if (rtxt2.Text.Length > 0) rtxt2.AppendText(" ");
                                rtxt2.SelectionStart = rtxt2.Text.Length;
                                rtxt2.SelectionBackColor = System.Drawing.Color.White;
                                rtxt2.AppendText(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + index)).Line);
                                counter++;
                            }
                            catch { }
                        }
                        break;

                    case DiffResultSpanStatus.AddDestination:
                        for (int index = 0; index < drs.Length; index++)
                        {
                            try
                            {
                                if (firstdiff == 1) firstdiff = rtxt2.Lines.Length;
                                if (rtxt2.Text.Length > 0) rtxt2.AppendText(" ");
                            }
                            catch { }


                            // This is a separate try, so a failure while adding the separator does
                            // not stop the line from being appended.
                            try
                            {
                                rtxt2.SelectionStart = rtxt2.Text.Length;
                                rtxt2.SelectionBackColor = System.Drawing.Color.LightGray;
                                rtxt2.AppendText(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + index)).Line);
                            }
                            catch { }

                            counter++;
                        }
                        break;

                    case DiffResultSpanStatus.Replace:
                        for (int index = 0; index < drs.Length; index++)
                        {
                            try
                            {
                                if (firstdiff == 1) firstdiff = rtxt.Lines.Length;
                                if (rtxt.Text.Length > 0) rtxt.AppendText(" ");
                                rtxt.SelectionStart = rtxt.Text.Length;
                                rtxt.SelectionBackColor = System.Drawing.Color.LightGreen;
                                rtxt.AppendText(((DifferenceEngine.TextLine)source.GetByIndex(drs.SourceIndex + index)).Line);
                                if (rtxt2.Text.Length > 0) rtxt2.AppendText(" ");
                                rtxt2.SelectionStart = rtxt2.Text.Length;
                                rtxt2.SelectionBackColor = System.Drawing.Color.LightGreen;
                                rtxt2.AppendText(((DifferenceEngine.TextLine)destination.GetByIndex(drs.DestIndex + index)).Line);

                                counter++;
                            }
                            catch { }
                        }
                        break;
                }
            }

            ShowCompareViewer(bookmarkName, rtxt, rtxt2, firstdiff);
        }

        /// <summary>
        /// Show the compare viewer for the specific bookmark set
        /// </summary>
        /// <param name="bookmarkName"></param>
        /// <param name="SourceText"></param>
        /// <param name="DestinationText"></param>
        private void ShowCompareViewer(string bookmarkName, RichTextBox SourceText, RichTextBox DestinationText, int firstdiff)
        {
            // After the modal viewer closes, the list and label are rebuilt. The error count from
            // that rerun is dropped, so ValidationErrors keeps its value from loading.
            using (frmCompareViewer frm = new frmCompareViewer())
            {
                // pass in the properties
                frm.CurrentBookmarkName = bookmarkName;
                frm.ParagraphText = SourceText;
                frm.ParagraphText2 = DestinationText;
                frm.firstDiffLine = firstdiff;

                // ok show the normal dialog - we want to wait for this one
                frm.ShowDialog(this);

                // revalidate
                GoValidate();

                // bring this form to the front again
                TopMost = true;
                // Setting TopMost and then clearing it raises this form above Word without leaving
                // it pinned over other windows.
                this.BringToFront();
                TopMost = false;
            }

        }

        /// <summary>
        /// The enable autoupdate event was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbEnabledAutoValidation_CheckedChanged(object sender, EventArgs e)
        {
            // save this setting to the registry 
            AppGlobals.officeGlobals.SaveRegistrySetting("GalteniaCTX_UseAutoValidation", cbEnabledAutoValidation.Checked.ToString());
        }
    }
}
