/*
 * Shows a save dialog where the user names the active Office document and picks where it will be
 * filed: taxonomy folders, email domains and addresses, or an existing document to update. The
 * constructor wires the hosted breadcrumb browser and filing list to the handlers here, and Load
 * fills the name box and the first taxonomy level. Navigation, breadcrumb and up actions all set
 * CurrentTaxonomyEntry and then call LoadTaxonomyStructure. Add and remove actions change Filings
 * or SelectedExistingItems and then rebuild the list with LoadFilings. The chosen action is left
 * in ResultOfDialog, with FileName, Filings, SelectedExistingItems and Attachments, for the code
 * that opened the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;
using System.Text.RegularExpressions;
using System.IO;
using PrileNex;
using TaxonomyEntry = SydeNia.GalteniaCTXDataService.TaxonomyEntry;

namespace SydeNia
{
    public partial class frmSaveToCache : Form
    {
        public string FileName 
        { 
            get 
            {
                return tbFilename.Text;    
            } 
        }
        /// <summary>
        /// Late-bound, so PendingDocuments, Versions, OfficeTitleOverride, TitleRegex and DataID
        /// are resolved at run time; a missing member throws at the call, not at compile time.
        /// </summary>
        dynamic Application;
        public int TaxonomyID;
        public int ApplicationID;
        /// <summary>
        /// Id of the taxonomy level on show; 0 stands for the root, where the breadcrumb shows the
        /// taxonomy name.
        /// </summary>
        public int CurrentTaxonomyEntry;
        public string CurrentTaxonomyValue;
        public bool ShowAddFolder;
        public List<TaxonomyEntry> CurrentItems = new List<TaxonomyEntry>();
        public List<TaxonomyEntry> ParentList = new List<TaxonomyEntry>();
        public List<TaxonomyEntry> SelectedExistingItems = new List<TaxonomyEntry>();
        /// <summary>
        /// Starts as Cancel, so closing the form any other way than Save or Save and Automate
        /// reports Cancel.
        /// </summary>
        public SubmissionResultType ResultOfDialog = SubmissionResultType.Cancel;
        public Dictionary<string, List<string>> Filings = new Dictionary<string, List<string>>();
        public List<AttachmentToSecure> Attachments = new List<AttachmentToSecure>();

        public OfficeGlobals officeGlobals;
        /// <summary>
        /// True when the folder just entered was already selected before navigation, so leaving it
        /// must not remove it; false when navigation added it.
        /// </summary>
        private bool KeepFolderAfterNavigation = false;

        public object DataRoomLists;
        public bool SaveAsMode = false;
        public SaveType SaveMode = SaveType.NewVersion;
        /// <summary>
        /// InitializeComponent has to run before the handlers are wired, because browser1 and
        /// listOfFilings1 are created there.
        /// </summary>
        public frmSaveToCache(object Application, string ButtonText, string HeaderText, bool showNewFolderButton, OfficeGlobals oGlobals)
        {
            officeGlobals = oGlobals;
            this.Application = Application;
            
            InitializeComponent();

            
            browser1.PathChanged += new BreadcrumbItemEventHandler(browser1_PathChanged);
            browser1.Up_Clicked += new EventHandler(btnUp_Click);
            browser1.New_Clicked += new EventHandler(btnNew_Click);
            browser1.SearchEntered += new TextEnteredEventHandler(browser1_SearchEntered);

            listOfFilings1.ItemNavigated += new PrileNex.NavigateEventHandler(listOfFilings1_ItemNavigated);
            listOfFilings1.AddFiling += new AddFilingEventHandler(listOfFilings1_AddFiling);
            listOfFilings1.RemoveFiling += new RemoveFilingEventHandler(listOfFilings1_RemoveFiling);
            listOfFilings1.AttachmentChanged += new SecureAttachmentCheckChangeEventHandler(listOfFilings1_AttachmentChanged);
            listOfFilings1.DocumentSelected += new DocumentInformationEventHandler(DocumentSelected);

            browser1.ShowNewFolderButton = showNewFolderButton;

            if (officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Word)
            {
                // In Word, the Save and Automate button shows only when the permissions from the
                // Application argument contain "IsAuthor"; the cast throws if that argument is not
                // a DataRoomInformation2.
                btnSaveAndAutomate.Visible = ((Application as DataRoomInformation2).UserPermisions).Contains("IsAuthor");
                
            }
            else
            {
                btnSaveAndAutomate.Visible = false;
            }

            btnSave.Text = ButtonText;
            this.Text = HeaderText;
        }

        void browser1_SearchEntered(object sender, TextEnteredEventArgs e)
        {            
            // Search replaces the list with no folders and only the documents that DocumentSearch
            // returns for the entered text.
            listOfFilings1.BindExplorer(new List<PrileNex.TaxonomyEntry>(), officeGlobals.DocumentSearch(ApplicationID, e.EnteredText));
        }

        void DocumentSelected(object sender, DocumentInformationEventArgs e)
        {
            // Picks the question by the Application flags: pending documents first, then versions,
            // otherwise an overwrite.
            var dialogCaption = Application.PendingDocuments ? "Do you wish to submit a pending version of " + e.DocumentInformation.ShownText + "?" : (Application.Versions ? "Do you wish to create a new version of " + e.DocumentInformation.ShownText + "?" : "Do you wish to overwrite " + e.DocumentInformation.ShownText + "?");
            
            if (MessageBox.Show(dialogCaption, "Overwrite document?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // ResultOfDialog stays Cancel, so a caller reading it does no save of its own; the
                // update goes through SubmitUpdate here with the selected existing items.
                ResultOfDialog = SubmissionResultType.Cancel;
                Close();
                officeGlobals.SubmitUpdate(officeGlobals.GetActiveDocument(), e.DocumentInformation.ID, SelectedExistingItems,false);
            }
        }

        void listOfFilings1_AttachmentChanged(object sender, SecureAttachmentCheckChangedArgs e)
        {
            // Example: one checked attachment gives the singular sentence, three give "Links to 3
            // secure attachments...", none clears the label.
            if (e.CountOfChecked > 0)
            {
                if (e.CountOfChecked == 1)
                {
                     lblMessage.Text = "A link to the secure attachment will be added to your email";
                }
                else
                {
                    lblMessage.Text = String.Format("Links to {0} secure attachments will be added to your email", e.CountOfChecked);
                }
            }
            else
            {
                lblMessage.Text = "";
            }
        }

        void listOfFilings1_RemoveFiling(object sender, RemoveFilingEventArgs e)
        {
            RemoveFilings(e.RemovedItem);
            LoadFilings();        
        }
        
        void listOfFilings1_AddFiling(object sender, AddFilingEventArgs e)
        {
            AddFiling(e.NewItem);
            LoadFilings();
        }

        private void AddFiling(PrileNex.TaxonomyEntry taxonomyEntry)
        {
            ///If this is a domain
            if (taxonomyEntry.StoredValue.StartsWith("@"))
            {
                if (!Filings.ContainsKey(taxonomyEntry.StoredValue))
                    Filings.Add(taxonomyEntry.StoredValue, new List<string>());
            }
            else if (taxonomyEntry.StoredValue.Contains("@"))
            {
                string key = "@" + taxonomyEntry.StoredValue.Split('@')[1];
                string email = taxonomyEntry.StoredValue;

                if (Filings.ContainsKey(key))
                {
                    if (!Filings[key].Contains(email))
                    {
                        Filings[key].Add(email);
                    }
                }
                else
                {
                    Filings.Add(key, new List<string>() { email});
                }
            }
            else
            {
                if (SelectedExistingItems.Where(x => x.ID == taxonomyEntry.ID).Count() == 0)
                    SelectedExistingItems.Add(ConversionClass.ConvertToWebTaxonomyEntry(taxonomyEntry));
            }

        }

        private void listOfFilings1_ItemNavigated(object sender, PrileNex.NavigateEventArgs e)
        {
            // Logs the folder name and id before the null check below.
            officeGlobals.Logger("Loading Folder: " + e.NavigateItem.ShownText + " (" + e.NavigateItem.ID.ToString() + ")", "", "frmSaveToCache.listOfFilings1_ItemNavigated");
           
            if (e.NavigateItem != null)
            {
                // Leaving a folder that navigation added drops it again. Example: entering
                // unselected folder 7 adds it with the flag false; entering folder 9 then removes
                // 7 and adds 9. If 9 had already been selected, the flag becomes true and leaving
                // 9 keeps it.
                if (!KeepFolderAfterNavigation)
                {
                    // CurrentTaxonomyValue is null until the first navigation, so nothing is
                    // removed then.
                    if (CurrentTaxonomyValue != null)
                        if (SelectedExistingItems.Where(x => x.ID == CurrentTaxonomyEntry).Count() > 0)
                        {
                            SelectedExistingItems.RemoveAll(x => x.ID == CurrentTaxonomyEntry);
                        }
                }

                CurrentTaxonomyEntry = e.NavigateItem.ID;

                CurrentTaxonomyValue = e.NavigateItem.StoredValue;
                if (SelectedExistingItems.Where(x => x.ID == CurrentTaxonomyEntry).Count() > 0)
                    KeepFolderAfterNavigation = true;
                else
                {
                    AddFiling(e.NavigateItem);
                    KeepFolderAfterNavigation = false;
                }
                LoadTaxonomyStructure();
                LoadFilings();
            }
        }

        void browser1_PathChanged(object sender, BreadcrumbItemEventArgs e)
        {
            // A breadcrumb item whose data is not a taxonomy entry, such as the root, sends the
            // view back to level 0.
            if (e.Item.Data is PrileNex.TaxonomyEntry )
            {
                CurrentTaxonomyEntry = (e.Item.Data as PrileNex.TaxonomyEntry).ID;
            }
            else
                CurrentTaxonomyEntry = 0;
            
            LoadTaxonomyStructure();
        }
        private void frmSaveToCache_Load(object sender, EventArgs e)
        {
            LoadImages();
            
            try
            {
                // Despite its name, this holds the active document, presentation or workbook,
                // depending on which Office application is hosting.
                object wordDocument = null;
                if (officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Word)
                    wordDocument = ((officeGlobals.OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).ActiveDocument as Microsoft.Office.Interop.Word.Document);
                if (officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Powerpoint)
                    wordDocument = ((officeGlobals.OfficeApplicationObject as Microsoft.Office.Interop.PowerPoint.Application).ActivePresentation as  Microsoft.Office.Interop.PowerPoint.Presentation);
                if (officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Excel)
                    wordDocument = ((officeGlobals.OfficeApplicationObject as Microsoft.Office.Interop.Excel.Application).ActiveWorkbook as Microsoft.Office.Interop.Excel.Workbook);
                
                // The macro writes the title into the GalteniaWorksiteTitle custom property, which
                // is read and then deleted; a non-empty title fills the name box.
                if (officeGlobals.OfficeApp == OfficeGlobals.OfficeAppType.Word && Application.OfficeTitleOverride)
                {
                    string NewTitle = "";


                    // The macro writes the title into the GalteniaWorksiteTitle custom property.
                    // The property is read and then deleted so it is not left in the document. Any
                    // failure here is ignored.
                    try
                    {
                        officeGlobals.RunMacro((officeGlobals.OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Application, new object[] { "SaveWorksiteTitleToProperty" });
                        NewTitle = officeGlobals.ExtractProperties("GalteniaWorksiteTitle", wordDocument);

                        officeGlobals.DeleteDocumentCustomProperty("GalteniaWorksiteTitle", wordDocument);

                        if (NewTitle != "")
                        {
                            tbFilename.Text = NewTitle;
                        }
                    }
                    catch
                    {
                    }
                }

                // A title set by the override above is kept; otherwise the file name is used.
                if (tbFilename.Text == "")
                    tbFilename.Text = System.IO.Path.GetFileNameWithoutExtension(officeGlobals.GetDocumentName(wordDocument));
                // When the pattern matches, its first capture group becomes the name. Example:
                // "^(.*?)_v\d+$" turns "Report_v2" into "Report". A bad pattern or a match without
                // a group is ignored.
                if (!String.IsNullOrWhiteSpace(Application.TitleRegex))
                {
                    try
                    {
                        Match m = Regex.Match(tbFilename.Text, Application.TitleRegex, RegexOptions.IgnoreCase);
                        if (m.Success)
                           tbFilename.Text = m.Groups[1].Value;
                    }
                    catch
                    {
                    }
                }

                // With no taxonomy, both hosted controls are hidden and the form shrinks to 137
                // pixels high, leaving only the name field and buttons.
                if (TaxonomyID == 0)
                {
                    this.Height = 137;
                    elementHost1.Visible = false;
                    elementHost2.Visible = false;
                }
                else
                {
                    LoadTaxonomyStructure();
                }

                if (Filings != null)
                    LoadFilings();

                // Any exception during loading is swallowed, so the form may open with only part
                // of its content filled.
                listOfFilings1.BindAttachmentList(Attachments);
            }
            catch
            {
            }
        }

        private void LoadImages()
        {
            System.Windows.Forms.ImageList imageList1 = new System.Windows.Forms.ImageList();

            imageList1.Images.Add("Folder", Properties.Resources.folder);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResultOfDialog = SubmissionResultType.Cancel;
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With a document chosen in the list, Save goes through the same confirm-and-submit
            // path as picking that document.
            if (listOfFilings1.SelectedDocument == null)
            {
                Attachments = listOfFilings1.AttachmentList;


                // The trimmed length is checked, so "  ab " is refused while "abc" is accepted.
                if (FileName.Trim().Length < 3)
                {
                    MessageBox.Show("File names must be 3 letters or more");
                    return;
                }
                ResultOfDialog = SubmissionResultType.Save;
                Close();
            }
            else
            {
                this.DocumentSelected(btnSave, new DocumentInformationEventArgs(listOfFilings1.SelectedDocument));

            }
        }

        private void LoadTaxonomyStructure()
        {
            try
            {
                TaxonomyEntry[] entries;
                TaxonomyEntry[] rootInfo;

                SupportingDocumentInformation[] globalDocumentInformation = new SupportingDocumentInformation[0];


                string taxonomyName;

                // Returns the children of CurrentTaxonomyEntry and, through out parameters, the
                // parent chain, the root folders and the taxonomy name.
                var taxonomyEntries = officeGlobals.GetTaxonomyLevelWithRootInfoForUser(CurrentTaxonomyEntry, TaxonomyID, out entries, out rootInfo, out taxonomyName);
                // These lists are set only after the call returns, so on an exception they keep
                // their earlier values and the error is logged.
                CurrentItems = taxonomyEntries.ToList();
                ParentList = entries.ToList();

                // Only supporting documents whose extension IsWordDocType accepts are passed to
                // the explorer.
                listOfFilings1.BindExplorer(ConversionClass.ConvertTaxonomyEntries(taxonomyEntries), ConversionClass.ConvertSupportingDocuments(globalDocumentInformation.Where(x => officeGlobals.IsWordDocType(x.Extension)).ToArray()));
                LoadBreadCrumbs(ParentList.ToList(), rootInfo.ToList(), taxonomyName);
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Error loading taxonomy structure: " + ex.Message, ex.StackTrace, "frmSaveToCache.LoadTaxonomyStructure");
            }
        }

        /// <summary>
        /// Rebuilds the filing list from scratch: one node per domain key named by
        /// DomainToCompanyName, with one readable child per address. The selected folders are sent
        /// in alongside the domain nodes.
        /// </summary>
        private void LoadFilings()
        {
            List<PrileNex.TaxonomyEntry> total = new List<PrileNex.TaxonomyEntry>();
            foreach (KeyValuePair<string, List<string>> pair in Filings)
            {
                PrileNex.TaxonomyEntry entry = new PrileNex.TaxonomyEntry();
                entry.ShownText = officeGlobals.DomainToCompanyName(pair.Key);
                entry.StoredValue = pair.Key;
                List<PrileNex.TaxonomyEntry> taxonomys = new List<PrileNex.TaxonomyEntry>();
                foreach (string email in pair.Value)
                {
                    PrileNex.TaxonomyEntry child = new PrileNex.TaxonomyEntry();
                    child.ShownText = officeGlobals.EmailNameToReadable(email);
                    child.StoredValue = email;
                    taxonomys.Add(child);
                }
                entry.childNodes = taxonomys.ToArray();
                total.Add(entry);
            }

            List<PrileNex.TaxonomyEntry> SelectedExistingItemsCopy = ConversionClass.ConvertTaxonomyEntries(SelectedExistingItems);


            listOfFilings1.AddItems(total, SelectedExistingItemsCopy);

        }

        private void lvExplorer_ItemActivate(object sender, EventArgs e)
        {
            LoadTaxonomyStructure();
        }

        private void LoadBreadCrumbs(List<TaxonomyEntry> parents, List<TaxonomyEntry> Root, String TaxonomyName)
        {
            browser1.entries = ConversionClass.ConvertTaxonomyEntries(parents);
            browser1.rootFolders = ConversionClass.ConvertTaxonomyEntries(Root);
            browser1.TaxonomyName = TaxonomyName;


            // At the root the path is just the taxonomy name and the browser offers the root
            // folders.
            if (CurrentTaxonomyEntry == 0)
            {
                browser1.SetPath(TaxonomyName);
                browser1.entries = browser1.rootFolders;
            }
            else
            {
                browser1.SetPath(CreatePath(parents));
            }
        }

        private string CreatePath(List<TaxonomyEntry> parents)
        {
            // Example: parents "Clients" and "Matters" give the path "Clients\Matters".
            return string.Join(@"\", parents.Select(x => x.ShownText));
        }


        private void breadcrumb_Click(object sender, EventArgs e)
        {
            // The link's Tag holds the target level id; Convert.ToInt32 throws if it is not
            // numeric.
            CurrentTaxonomyEntry = Convert.ToInt32((sender as LinkLabel).Tag);
            LoadTaxonomyStructure();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The last parent is the current level, so the one before it is the level above.
            // Example: parents with ids 5, 9, 12 move to 9; with one or no parents the view goes
            // to the root.
            if (ParentList.Count > 1)
                CurrentTaxonomyEntry = ParentList[ParentList.Count - 2].ID;
            else
                CurrentTaxonomyEntry = 0;

            LoadTaxonomyStructure();
        }

        /// <summary>
        /// Mirrors AddFiling: a domain entry removes the whole key with its addresses, an address
        /// is removed only from its domain list, and a folder is removed by id.
        /// </summary>
        private void RemoveFilings(PrileNex.TaxonomyEntry entryToRemove)
        {
            ///If this is a domain
            if (entryToRemove.StoredValue.StartsWith("@"))
            {
                if (Filings.ContainsKey(entryToRemove.StoredValue))
                    Filings.Remove(entryToRemove.StoredValue);
            }
            else if (entryToRemove.StoredValue.Contains("@"))
            {
                //The entry is an email address

                string key = "@" + entryToRemove.StoredValue.Split('@')[1];
                string email = entryToRemove.StoredValue;

                if (Filings.ContainsKey(key))
                {
                    if (Filings[key].Contains(email))
                    {
                        Filings[key].Remove(email);
                    }
                }
            }
            else
            {
                if (SelectedExistingItems.Where(x => x.ID == entryToRemove.ID).Count() > 0)
                    SelectedExistingItems.RemoveAll(x => x.ID == entryToRemove.ID);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            string NewFolderUrl = officeGlobals.GetLoadPage("edittaxonomy.aspx", new Dictionary<string, string>() { { "taxonomyid", TaxonomyID.ToString() } });
            // The form is hidden while the edittaxonomy page is open, then shown again; the level
            // and filings are reloaded so a folder made there appears.
            this.Hide();
            officeGlobals.CTXConnection(NewFolderUrl, DialogAction.Default, Application, new List<string> { "edittaxonomy" }, true);
            Show();


            LoadTaxonomyStructure();
            LoadFilings();
        }

        private void btnOnline_Click(object sender, EventArgs e)
        {
            // Opens the search page in save mode for the Application's DataID, passing this form
            // along to CTXConnection.
            officeGlobals.CTXConnection(officeGlobals.GetSearchURL(Application.DataID, OfficeGlobals.SearchURLMode.Save), DialogAction.SearchSave, Application, new List<string>(), false, true, this);
        }

        private void btnSaveAndAutomate_Click(object sender, EventArgs e)
        {
            // Does the same checks as Save without a selected document, but reports
            // SaveAndAutomate.
            Attachments = listOfFilings1.AttachmentList;

            if (FileName.Trim().Length < 3)
            {
                MessageBox.Show("File names must be 3 letters or more");
                return;
            }
            ResultOfDialog = SubmissionResultType.SaveAndAutomate;
            Close();
        }

        private void elementHost1_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {

        }
    }
}
