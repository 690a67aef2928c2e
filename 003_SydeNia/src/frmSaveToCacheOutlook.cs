/*
 * Lets a user choose where an open Outlook email is filed. The form pre-fills a file name from the
 * mail subject, lets the user browse one taxonomy level at a time through a breadcrumb control and
 * a list control, and keeps a set of chosen filings. The caller sets the public fields such as
 * TaxonomyID, Filings and Attachments before showing the form, and reads FileName, Filings,
 * SelectedExistingItems and Attachments after an OK result. Every navigation event ends in
 * LoadTaxonomyStructure, which fetches a level from officeGlobals and rebinds both controls. Add
 * and remove events edit Filings or SelectedExistingItems and then redraw through LoadFilings.
 */
using SydeNia.GalteniaCTXDataService;
using PrileNex;
using System;
using System.Collections.Generic;

using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SydeNia;
using TaxonomyEntry = PrileNex.TaxonomyEntry;

namespace SydeNia
{
    public partial class frmSaveToCacheOutlook : Form
    {
        /// <summary>
        /// The application object passed to the constructor; it is late-bound, so TitleRegex in the
        /// load handler is resolved at run time.
        /// </summary>
        dynamic Application;

        /// <summary>
        /// Returns the text box contents untrimmed; btnSave_Click only checks that the trimmed
        /// length is at least 3.
        /// </summary>
        public string FileName
        {
            get
            {
                return tbFilename.Text;
            }
        }

        public Dictionary<string, List<string>> Filings;

        /// <summary>
        /// When 0, the load handler hides both browsing controls and shrinks the form to the name
        /// box and buttons.
        /// </summary>
        public int TaxonomyID;
        public int ApplicationID;

        /// <summary>
        /// ID of the level being shown; 0 means the taxonomy root.
        /// </summary>
        public int CurrentTaxonomyEntry;

        public OfficeGlobals officeGlobals;
        public List<GalteniaCTXDataService.TaxonomyEntry> CurrentItems;
        /// <summary>
        /// Replaced on each LoadTaxonomyStructure call. btnUp_Click treats its last element as the
        /// current level and the one before it as that level's parent.
        /// </summary>
        public List<GalteniaCTXDataService.TaxonomyEntry> ParentList;

        /// <summary>
        /// Holds entries whose StoredValue has no "@", kept unique by ID.
        /// </summary>
        public List<GalteniaCTXDataService.TaxonomyEntry> SelectedExistingItems = new List<GalteniaCTXDataService.TaxonomyEntry>();

        public List<AttachmentToSecure> Attachments;

        /// <summary>
        /// Events are wired after InitializeComponent because the browser and list controls are
        /// created there.
        /// </summary>
        public frmSaveToCacheOutlook(object Application, string ButtonText, string HeaderText, bool showNewFolderButton, OfficeGlobals oGlobals)
        {
            this.Application = Application;
            this.officeGlobals = oGlobals;

            InitializeComponent();

            this.browser1.PathChanged += browser1_PathChanged;
            this.browser1.Up_Clicked += btnUp_Click;
            this.browser1.New_Clicked += btnNew_Click;

            this.listOfFilings1.ItemNavigated += listOfFilings1_ItemNavigated;
            this.listOfFilings1.AddFiling += listOfFilings1_AddFiling;
            this.listOfFilings1.RemoveFiling += listOfFilings1_RemoveFiling;
            this.listOfFilings1.AttachmentChanged += listOfFilings1_AttachmentChanged;

            browser1.ShowNewFolderButton = showNewFolderButton;

            btnSave.Text = ButtonText;
            this.Text = HeaderText;
        }

        /// <summary>
        /// Chooses the message by count: 0 clears it, 1 gives the singular sentence, and 3 gives
        /// "Links to 3 secure attachments will be added to your email".
        /// </summary>
        private void listOfFilings1_AttachmentChanged(object sender, SecureAttachmentCheckChangedArgs e)
        {
            if (e.CountOfChecked > 0)
            {
                if (e.CountOfChecked == 1)
                {
                    lblMessage.Text = "A link to the secure attachment will be added to your email";
                }
                else
                {
                    lblMessage.Text = string.Format("Links to {0} secure attachments will be added to your email", e.CountOfChecked);
                }
            }

            else
            {
                lblMessage.Text = "";
            }
        }

        /// <summary>
        /// Changes the stored filings first, then rebuilds the whole list so it matches them.
        /// </summary>
        private void listOfFilings1_RemoveFiling(object sender, RemoveFilingEventArgs e)
        {
            this.RemoveFilings(e.RemovedItem);
            LoadFilings();
        }

        private void listOfFilings1_AddFiling(object sender, AddFilingEventArgs e)
        {
            AddFiling(e.NewItem);
            LoadFilings();
        }

        /// <summary>
        /// Sorts the entry into one of three places by its StoredValue. A value starting with "@"
        /// is a domain key. A value containing "@" elsewhere is an email link filed under its
        /// domain. Any other value is an existing taxonomy item.
        /// </summary>
        private void AddFiling(TaxonomyEntry taxonomyEntry)
        {
            // A domain already present keeps its list of links; a new domain starts with an empty
            // list.
            if (taxonomyEntry.StoredValue.StartsWith("@"))
            {
                //Remembered Filings have a @ at the start
                if (!this.Filings.ContainsKey(taxonomyEntry.StoredValue))
                    this.Filings.Add(taxonomyEntry.StoredValue, new List<string>());
            }
            else if (taxonomyEntry.StoredValue.Contains("@"))
            {
                //Remembered Email file links have domain name too
                string domainName = "@" + taxonomyEntry.StoredValue.Split('@')[1];
                string storedValue = taxonomyEntry.StoredValue;

                if (this.Filings.ContainsKey(domainName))
                {
                    if (!this.Filings[domainName].Contains(storedValue))
                    {
                        this.Filings[domainName].Add(storedValue);
                    }
                }
                else
                {
                    this.Filings.Add(domainName, new List<string>() { storedValue });
                }
            }
            else
            {
                //Assume existing link
                if (this.SelectedExistingItems.Where(x => x.ID == taxonomyEntry.ID).Count() == 0)
                    this.SelectedExistingItems.Add(ConvertToWebTaxonomyEntry(taxonomyEntry));
            }
        }

        /// <summary>
        /// A null NavigateItem leaves the current level unchanged and nothing is reloaded.
        /// </summary>
        private void listOfFilings1_ItemNavigated(object sender, PrileNex.NavigateEventArgs e)
        {
            if (e.NavigateItem != null)
            {
                this.CurrentTaxonomyEntry = e.NavigateItem.ID;
                this.LoadTaxonomyStructure();
            }
        }

        /// <summary>
        /// Breadcrumb items whose Data is not a TaxonomyEntry, such as the root crumb, send
        /// navigation back to level 0.
        /// </summary>
        private void browser1_PathChanged(object sender, BreadcrumbItemEventArgs e)
        {
            if (e.Item.Data is TaxonomyEntry)
            {
                this.CurrentTaxonomyEntry = (e.Item.Data as TaxonomyEntry).ID;
            }
            else this.CurrentTaxonomyEntry = 0;

            LoadTaxonomyStructure();
        }

        /// <summary>
        /// Runs in this order: subject into the name box, optional regex trim, taxonomy or
        /// collapsed layout, filings, attachments. If any step throws, for example when no
        /// inspector is open, the later steps are skipped silently.
        /// </summary>
        private void frmSaveToCache_Load(object sender, EventArgs e)
        {
            LoadImages();

            try
            {
                var item = this.officeGlobals.OfficeApplicationObject as Microsoft.Office.Interop.Outlook.Application;

                var mail = item.ActiveInspector().CurrentItem as Microsoft.Office.Interop.Outlook.MailItem;

                tbFilename.Text = mail.Subject;

                // Only capture group 1 is used. For example, subject "RE: Case 123" with pattern
                // "Case (\d+)" yields "123". A bad pattern leaves the full subject in place.
                if (!string.IsNullOrWhiteSpace(Application.TitleRegex))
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
            
            
            // Height 137 leaves only the bottom-anchored name box, label and buttons visible.
            if (this.TaxonomyID == 0)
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

            listOfFilings1.BindAttachmentList(Attachments);

            }
            catch
            {

            }
        }

        private void LoadImages()
        {
            ImageList images = new ImageList();
            images.Images.Add("Folder", Properties.Resources.folder);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Attachments are copied from the list control before the name check, so the field is
        /// updated even when the save is rejected. For example, "ab " trims to 2 characters and
        /// shows the message instead of closing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Attachments = this.listOfFilings1.AttachmentList;

            if (FileName.Trim().Length >= 3)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("File names must be 3 letters or more");
            }
        }

        /// <summary>
        /// One service call returns the level's items and fills the parent chain, the root folders
        /// and the taxonomy name through out parameters. The list is then rebound with converted
        /// copies, and the breadcrumbs are rebuilt from the same data.
        /// </summary>
        private void LoadTaxonomyStructure()
        {

            GalteniaCTXDataService.TaxonomyEntry[] parents;
            GalteniaCTXDataService.TaxonomyEntry[] rootFolders;
            string TaxonomyName;

            var data = officeGlobals.GetTaxonomyLevelWithRootInfoForUser(CurrentTaxonomyEntry, TaxonomyID, out parents, out rootFolders, out TaxonomyName);
            CurrentItems = data.ToList();
            ParentList = parents.ToList();

            //clear out the list
            listOfFilings1.BindExplorer(ConvertTaxonomyEntries(data), null);

            //Set breadcrumbs path
 
            LoadBreadCrumbs(ParentList.ToList(), rootFolders.ToList(), TaxonomyName);

        }

        /// <summary>
        /// Builds one parent node per domain key, with display text from DomainToCompanyName and
        /// one child per link named through EmailNameToReadable. The existing items are passed
        /// separately as the selected items. Nodes follow the dictionary's enumeration order.
        /// </summary>
        private void LoadFilings()
        {
            List<TaxonomyEntry> dataFilings = new List<TaxonomyEntry>();

            //Massage this.filings into the list of filings in taxonomy entry
            foreach (KeyValuePair<string, List<string>> kvp in Filings)
            {
                var domain = new TaxonomyEntry()
                {
                    ShownText = officeGlobals.DomainToCompanyName(kvp.Key),
                    StoredValue = kvp.Key,
                };

                var children = new List<TaxonomyEntry>();
                foreach (var child in kvp.Value)
                {

                    var childEntry = new TaxonomyEntry()
                    {
                        ShownText = officeGlobals.EmailNameToReadable(child),
                        StoredValue = child,
                    };

                    children.Add(childEntry);
                }

                domain.childNodes = children.ToArray();
                dataFilings.Add(domain);
            }

            var selectedItems = this.ConvertTaxonomyEntries(this.SelectedExistingItems);

            listOfFilings1.AddItems(dataFilings, selectedItems);
        }

        private void lvExplorer_ItemActivate(object sender, EventArgs e)
        {
            LoadTaxonomyStructure();
        }

        /// <summary>
        /// At the root the path is just the taxonomy name, and the crumb entries are replaced by
        /// the root folders. Below the root the path is the joined parent names.
        /// </summary>
        private void LoadBreadCrumbs(List<GalteniaCTXDataService.TaxonomyEntry> parents, List<GalteniaCTXDataService.TaxonomyEntry> Root, string TaxonomyName)
        {
            browser1.entries = ConvertTaxonomyEntries(parents);
            browser1.rootFolders = ConvertTaxonomyEntries(Root);
            browser1.TaxonomyName = TaxonomyName;

            if (this.CurrentTaxonomyEntry == 0)
            {
                browser1.SetPath(TaxonomyName);
                browser1.entries = browser1.rootFolders;
            }
            else
            {
                browser1.SetPath(CreatePath(parents));
            }
        }

        public FormFieldsKeyValuePairs ConvertToSingleKVP(TaxonomyEntry.FormFieldsKeyValuePairs kvp)
        {
            return new FormFieldsKeyValuePairs()
            {
                value = kvp.value,
                DatabaseField = kvp.DatabaseField,
            };
        }

        /// <summary>
        /// A null array stays null, an empty array gives a new empty array, and otherwise each pair
        /// is copied one by one.
        /// </summary>
        public FormFieldsKeyValuePairs[] ConvertToKVPS(TaxonomyEntry.FormFieldsKeyValuePairs[] kvps)
        {
            if (kvps == null)
                return null;
            else
                if (kvps.Length == 0)
                return new FormFieldsKeyValuePairs[0];

            return kvps.Select(x => ConvertToSingleKVP(x)).ToArray();
        }

        /// <summary>
        /// Parents "Clients" and "Smith" give the path "Clients\Smith".
        /// </summary>
        private string CreatePath(List<GalteniaCTXDataService.TaxonomyEntry> parents)
        {
            return string.Join("\\", parents.Select(x => x.ShownText));
        }

        /// <summary>
        /// Returns a new list of converted copies in input order; each entry is converted through
        /// ConvertTaxonomyEntry.
        /// </summary>
        public List<TaxonomyEntry> ConvertTaxonomyEntries(IEnumerable<GalteniaCTXDataService.TaxonomyEntry> entries)
        {
            return entries.Select(x => ConvertTaxonomyEntry(x)).ToList();
        }

        public TaxonomyEntry.FormFieldsKeyValuePairs ConvertToSingleWPFKVP(FormFieldsKeyValuePairs kvp)
        {
            return new TaxonomyEntry.FormFieldsKeyValuePairs()
            {
                value = kvp.value,
                DatabaseField = kvp.DatabaseField,
            };
        }

        /// <summary>
        /// Same null and empty rules as ConvertToKVPS, in the other direction.
        /// </summary>
        public TaxonomyEntry.FormFieldsKeyValuePairs[] ConvertToWPFKVPS(FormFieldsKeyValuePairs[] kvps)
        {
            if (kvps == null)
                return null;
            else
                if (kvps.Length == 0)
                return new TaxonomyEntry.FormFieldsKeyValuePairs[0];

            return kvps.Select(x => ConvertToSingleWPFKVP(x)).ToArray();
        }

        /// <summary>
        /// Copies fields into the display type and recurses through childNodes; null children stay
        /// null.
        /// </summary>
        public TaxonomyEntry ConvertTaxonomyEntry(GalteniaCTXDataService.TaxonomyEntry orig)
        {
            return new TaxonomyEntry
            {
                ID = orig.ID,
                ShownText = orig.ShownText,
                StoredValue = orig.StoredValue,
                childNodes = orig.childNodes != null ? orig.childNodes.Select(x => ConvertTaxonomyEntry(x)).ToArray() : null,
                RepeaterPath = orig.RepeaterPath,
                ParentEntryID = orig.ParentEntryID,
                FieldName = orig.FieldName,
                PrimaryKVPS = ConvertToWPFKVPS(orig.PrimaryKVPS),
            };
        }

        /// <summary>
        /// The reverse of ConvertTaxonomyEntry; AddFiling uses it to store existing items in the
        /// web-service type.
        /// </summary>
        public GalteniaCTXDataService.TaxonomyEntry ConvertToWebTaxonomyEntry(TaxonomyEntry orig)
        {
            return new GalteniaCTXDataService.TaxonomyEntry()
            {
                ID = orig.ID,
                ShownText = orig.ShownText,
                StoredValue = orig.StoredValue,
                childNodes = orig.childNodes != null ? ConvertToWebTaxonomyEntries(orig.childNodes).ToArray() : null,
                RepeaterPath = orig.RepeaterPath,
                ParentEntryID = orig.ParentEntryID,
                FieldName = orig.FieldName,
                PrimaryKVPS = ConvertToKVPS(orig.PrimaryKVPS),
            };
        }

        public List<GalteniaCTXDataService.TaxonomyEntry> ConvertToWebTaxonomyEntries(IEnumerable<TaxonomyEntry> entries)
        {
            return entries.Select(x => ConvertToWebTaxonomyEntry(x)).ToList();
        }

        private void breadcrumb_Click(object sender, EventArgs e)
        {
            this.CurrentTaxonomyEntry = Convert.ToInt32((sender as LinkLabel).Tag);
            LoadTaxonomyStructure();
        }

        /// <summary>
        /// With ParentList [A(5), B(9)] the current level becomes 5. With one or no parents it
        /// returns to the root. ParentList is only set by LoadTaxonomyStructure, which must have
        /// run before this click.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (this.ParentList.Count > 1)
                this.CurrentTaxonomyEntry = this.ParentList[this.ParentList.Count - 2].ID;
            else
                this.CurrentTaxonomyEntry = 0;

            LoadTaxonomyStructure();
        }

        /// <summary>
        /// Mirrors AddFiling's three cases. Removing a domain key drops all its links. Removing a
        /// link leaves its domain key in place even if its list becomes empty. Existing items are
        /// removed by ID.
        /// </summary>
        private void RemoveFilings(TaxonomyEntry entryToRemove)
        {
            if (entryToRemove.StoredValue.StartsWith("@"))
            {
                if (this.Filings.ContainsKey(entryToRemove.StoredValue))
                    this.Filings.Remove(entryToRemove.StoredValue);
            }
            else if (entryToRemove.StoredValue.Contains("@"))
            {
                string domainName = "@" + entryToRemove.StoredValue.Split('@')[1];
                string storedValue = entryToRemove.StoredValue;

                if (this.Filings.ContainsKey(domainName))
                {
                    if (this.Filings[domainName].Contains(storedValue))
                    {
                        this.Filings[domainName].Remove(storedValue);
                    }
                }
            }
            else
            {
                if (this.SelectedExistingItems.Where(x => x.ID == entryToRemove.ID).Count() > 0)
                    this.SelectedExistingItems.RemoveAll(x => x.ID == entryToRemove.ID);

            }
        }

        /// <summary>
        /// Opens the edittaxonomy page for the current taxonomy through CTXConnection, then reloads
        /// the level and the filings once that call returns, so any new folder appears.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> CTXProps = new Dictionary<string, string>();

            CTXProps.Add("taxonomyid", this.TaxonomyID.ToString());

            string URL = this.officeGlobals.GetLoadPage("edittaxonomy.aspx", CTXProps);
            this.officeGlobals.CTXConnection(URL, DialogAction.Default, null, new List<string>() { "edittaxonomy" }, false, true, null, false);

            LoadTaxonomyStructure();
            LoadFilings();
        }
    }
}
