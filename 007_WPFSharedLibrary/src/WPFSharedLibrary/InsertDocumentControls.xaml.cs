/*
 * Lets the user pick one of a set of document records and choose what to do with it. It shows only
 * the buttons that fit the chosen document and raises an event carrying that document when one is
 * clicked. LoadClaimData fills the drop-down and sets the flags that the selection handler reads,
 * so canEdit and PendingMode have to be set before it is called. Selecting the first item inside
 * LoadClaimData runs ddlSelectDocument_SelectionChanged first. LoadClaimData then adjusts the
 * Link, Insert and Attach buttons again for the first document. Each click handler passes the
 * selected item, or null when the selection is empty or not a DocumentInformation.
 */
using PrileNex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for InsertDocumentControls.xaml
    /// </summary>
    public partial class InsertDocumentControls : UserControl
    {
        /// <summary>
        /// Each of these events is raised only when it has a subscriber, because every handler
        /// below checks for null before invoking.
        /// </summary>
        public event DocumentInformationEventHandler OnInsertClicked;
        public event DocumentInformationEventHandler OnOpenClicked;
        public event DocumentInformationEventHandler OnEditClicked;
        public event DocumentInformationEventHandler OnEasyCompleteClicked;
        public event DocumentInformationEventHandler OnLinkInsertClicked;
        public event DocumentInformationEventHandler OnAttachDocumentClicked;
        public event DocumentInformationEventHandler OnAttachDocumentPDFClicked;
        public event DocumentInformationEventHandler OnDocumentSelectionChanged;
        public event EventHandler OnCancelClicked;


        /// <summary>
        /// LoadClaimData sets useAttachMode and documentOpen; canEdit is read by the selection
        /// handler and must be set by the host, while PendingMode only changes the Edit label text
        /// in LoadClaimData.
        /// </summary>
        public bool useAttachMode = false;
        public bool canEdit = false;
        public bool PendingMode = false;
        private bool documentOpen = false;
        public List<PrileNex.DocumentInformation> ListOfDocuments;
        public InsertDocumentControls()
        {
            InitializeComponent();
        }

        public void HideEasyComplete()
        {
            btnEasyComplete.Visibility = Visibility.Hidden;
        }

        public void HideNonWordOptions()
        {
            btnAddToDocument.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Compares the extension case-insensitively against the Word formats, so ".DOCX" gives
        /// true, while ".pdf" or "" (what Path.GetExtension returns for a name without an
        /// extension) gives false.
        /// </summary>
        public static bool IsWordDocType(string Extension)
        {
            List<string> WordExts = new List<string>() { ".docx", ".doc", ".dotx", ".dot", ".dotm", ".docm" };
            return WordExts.Contains(Extension.ToLower());
        }

        /// <summary>
        /// The mode flags are set before binding, because binding and selecting the first item runs
        /// the selection handler, which reads them.
        /// </summary>
        public void LoadClaimData(String name, List<PrileNex.DocumentInformation> existingDocs, bool IsDocumentOpen, bool attachMode = false)
        {
            useAttachMode = attachMode;
            documentOpen = IsDocumentOpen;
            // Duplicates, as judged by DocumentInformationComparer, are removed so the drop-down
            // lists each document once; a list of one or none is left as it is.
            if (existingDocs.Count > 1)
            {
                existingDocs = existingDocs.Distinct(new PrileNex.DocumentInformationComparer()).ToList();
            }
            ListOfDocuments = existingDocs;
            ddlSelectDocument.ItemsSource = ListOfDocuments;
            ddlSelectDocument.DisplayMemberPath = "ShownText";
            ddlSelectDocument.SelectedValuePath = "ID";
            // Runs ddlSelectDocument_SelectionChanged for the first document when the list has
            // items.
            ddlSelectDocument.SelectedIndex = 0;

            // With a single document there is nothing to choose, so the drop-down is hidden, but
            // that document stays selected and is still passed to the click events.
            if (existingDocs.Count == 1)
            {
                ddlSelectDocument.Visibility = Visibility.Hidden;
            }

            if (existingDocs != null && existingDocs.Count() >= 1)
            {
                // Only the first document's extension decides whether Insert is hidden here; the
                // selection handler decides again for each document the user chooses.
                string FileExtension = Path.GetExtension(existingDocs[0].FileName);
                if (!IsWordDocType(FileExtension))
                {
                    HideNonWordOptions();
                }
            }

            if (PendingMode)
            {
                lblEditdocument.Text = "Edit (Pending)";
            }
            else
            {
                lblEditdocument.Text = "Edit";
            }
            // These hides run after the selection handler, so they override what it showed for the
            // first document.
            if (IsDocumentOpen == false)
            {
                btnAddLink.Visibility = Visibility.Hidden;
                btnAddToDocument.Visibility = Visibility.Hidden;
            }
            btnAttachDocument.Visibility = Visibility.Hidden;
            btnAttachDocumentPDF.Visibility = Visibility.Hidden;
            // Example: with attachMode true and a first document "Claim.DOCX" whose
            // QuestionnaireURL is empty, both attach buttons show; with a QuestionnaireURL set,
            // Link shows instead, even when no document is open.
            if (attachMode == true && existingDocs != null && existingDocs.Count() >= 1)
            {
                if (existingDocs[0].QuestionnaireURL == null || existingDocs[0].QuestionnaireURL == "")
                {
                    btnAttachDocument.Visibility = Visibility.Visible;
                    if (existingDocs[0].FileName.ToLower().EndsWith(".docx"))
                    {
                        btnAttachDocumentPDF.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    btnAddLink.Visibility = Visibility.Visible;
                }
                
            }
        }

        /// <summary>
        /// Recomputes the buttons, instructions and health warning each time a document is chosen,
        /// after first telling the host through OnDocumentSelectionChanged.
        /// </summary>
        private void ddlSelectDocument_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ddlSelectDocument.SelectedValue != null)
            {
                // The attach buttons are hidden first, so a previous document's attach options do
                // not stay visible when the new one does not qualify.
                btnAttachDocument.Visibility = Visibility.Hidden;
                btnAttachDocumentPDF.Visibility = Visibility.Hidden;
                PrileNex.DocumentInformation doc = (ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation);
                if (OnDocumentSelectionChanged != null)
                {
                    OnDocumentSelectionChanged(sender, new DocumentInformationEventArgs(doc));
                }
                if (doc.QuestionnaireURL == "")
                {
                    lblInstructions.Text = String.Format("Would you like to open {0} or insert it into the current document?", doc.ShownText);

                }
                else
                {
                    lblInstructions.Text = String.Format("Would you like to edit {0} or use EasyComplete automation?", doc.ShownText);
                }

                // A non-empty HealthWarning is shown in its label; an empty one hides the label.
                if (doc.HealthWarning != "")
                {
                    lblHealthWarning.Text = doc.HealthWarning;
                    lblHealthWarning.Visibility = Visibility.Visible;
                }
                else
                {
                    lblHealthWarning.Visibility = Visibility.Hidden;
                }

                // A document with a questionnaire address is edited or auto-completed rather than
                // opened, so Open is hidden and EasyComplete shown, and Link appears only in
                // attach mode.
                if (doc.QuestionnaireURL != null && doc.QuestionnaireURL != "")
                {
                    btnOpenDocument.Visibility = Visibility.Hidden;
                    // Edit is offered only when the host allows editing and the control is not in
                    // attach mode; both branches apply the same rule.
                    if (canEdit == true && useAttachMode == false)
                    {
                        btnEditDocument.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        btnEditDocument.Visibility = Visibility.Hidden;
                    }
                    btnEasyComplete.Visibility = Visibility.Visible;
                    if (useAttachMode == true)
                    {
                        btnAddLink.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        btnAddLink.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    btnOpenDocument.Visibility = Visibility.Visible;
                    if (canEdit == true && useAttachMode == false)
                    {
                        btnEditDocument.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        btnEditDocument.Visibility = Visibility.Hidden;
                    }
                    // In attach mode a plain file can be attached, and a ".docx" file can also be
                    // attached as a PDF.
                    if (useAttachMode == true)
                    {
                        btnAttachDocument.Visibility = Visibility.Visible;
                        if(doc.FileName.ToLower().EndsWith(".docx"))
                        {
                            btnAttachDocumentPDF.Visibility = Visibility.Visible;
                        }
                    }
                    // Plain files show Insert and Link only when a target document was open in
                    // LoadClaimData, and Insert only for Word files.
                    btnEasyComplete.Visibility = Visibility.Hidden;
                    btnAddToDocument.Visibility = (documentOpen && IsWordDocType(Path.GetExtension(doc.FileName))) ? Visibility.Visible : Visibility.Hidden;
                    btnAddLink.Visibility = documentOpen ? Visibility.Visible : Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Raises OnOpenClicked with the selected document; like the handlers below, it does
        /// nothing when nobody has subscribed.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (OnOpenClicked != null)
            {
                OnOpenClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (OnEditClicked != null)
            {
                OnEditClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

        private void btnAddToDocument_Click(object sender, RoutedEventArgs e)
        {
            if (OnInsertClicked != null)
            {
                OnInsertClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

        private void btnEasyComplete_Click(object sender, RoutedEventArgs e)
        {
            if (OnEasyCompleteClicked != null)
            {
                OnEasyCompleteClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

        /// <summary>
        /// Cancel carries no document, only plain EventArgs.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (OnCancelClicked != null)
            {
                OnCancelClicked(sender, new EventArgs());
            }
        }

        private void btnAddLink_Click(object sender, RoutedEventArgs e)
        {
            if (OnLinkInsertClicked != null)
            {
                OnLinkInsertClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

        /// <summary>
        /// Both attach handlers pass the same selected document, so the host tells them apart by
        /// which event fired.
        /// </summary>
        private void btnAttachDocument_Click(object sender, RoutedEventArgs e)
        {
            if (OnAttachDocumentClicked != null)
            {
                OnAttachDocumentClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

        private void btnAttachDocumentPDF_Click(object sender, RoutedEventArgs e)
        {
            if (OnAttachDocumentPDFClicked != null)
            {
                OnAttachDocumentPDFClicked(sender, new DocumentInformationEventArgs(ddlSelectDocument.SelectedItem as PrileNex.DocumentInformation));
            }
        }

    }
}
