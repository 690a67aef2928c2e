/*
 * A WPF user control that shows taxonomy entries and documents in an explorer list box, two item
 * controls of entries, and a checkable attachment list. Callers fill it through AddItems,
 * BindAttachmentList and BindExplorer. Clicks, double-clicks, selections and checkbox changes
 * inside its templates are turned into the control's public events, each carrying the item bound
 * to the element that was used. Handlers find that item through the element's DataContext, so
 * whether it is a TaxonomyEntry or a DocumentInformation decides which event fires. AttachmentList
 * keeps the sorted attachments from the last non-empty bind, and the checked count sent with
 * AttachmentChanged is computed from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PrileNex
{
    /// <summary>
    /// Interaction logic for ListOfFilings.xaml
    /// </summary>
    public partial class ListOfFilings : UserControl
    {
        /// <summary>
        /// Set only by a non-empty BindAttachmentList call; a null or empty bind leaves the
        /// previous list in place. Its items are the same instances shown as rows, so checkbox
        /// changes written to a row's AttachmentToSecure are seen here.
        /// </summary>
        public List<AttachmentToSecure> AttachmentList;

        /// <summary>
        /// Gives the explorer's selected item only when it is a DocumentInformation; no selection
        /// or a selected TaxonomyEntry gives null.
        /// </summary>
        public DocumentInformation SelectedDocument
        {
            get
            {
                if (lbExplorer.SelectedItem != null)
                {
                    if (lbExplorer.SelectedItem is DocumentInformation)
                    {
                        return (lbExplorer.SelectedItem as DocumentInformation);
                    }
                }
                return null;
            }
        }

        public ListOfFilings()
        {
            InitializeComponent();
        }

        #region public events
        public event NavigateEventHandler ItemNavigated;
        public event AddFilingEventHandler AddFiling;
        public event RemoveFilingEventHandler RemoveFiling;
        public event SecureAttachmentCheckChangeEventHandler AttachmentChanged;
        public event DocumentInformationEventHandler DocumentSelected;
        public event DocumentInformationEventHandler DocumentClicked;
        public event NavigateEventHandler TaxonomyEntrySelected;
        #endregion

        /// <summary>
        /// Reading returns true only while gridRight is Visible, so a Hidden value set elsewhere
        /// reads as false; setting false collapses the grid so it takes no layout space.
        /// </summary>
        public bool AllowFilings
        {
            get { return gridRight.Visibility == Visibility.Visible; }
            set { gridRight.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }


        /// <summary>
        /// Each list is shown only when it has items; on an empty list the control is collapsed but
        /// keeps its previous ItemsSource. SelectedFilings feeds tviClassifications and filings
        /// feeds tviContacts.
        /// </summary>
        public void AddItems(List<TaxonomyEntry> filings, List<TaxonomyEntry> SelectedFilings)
        {
            if (SelectedFilings.Count > 0)
            {
                tviClassifications.Visibility = Visibility.Visible;
                tviClassifications.ItemsSource = SelectedFilings;
            }
            else
                tviClassifications.Visibility = Visibility.Collapsed;
            
            if (filings.Count > 0)
            {
                tviContacts.ItemsSource = filings;
                tviContacts.Visibility = Visibility.Visible;
            }
            else
            {
                tviContacts.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Create and fill the attachment list.
        /// </summary>
        /// <param name="listOfAttached">List of attachments to add.</param>
        public void BindAttachmentList(List<AttachmentToSecure> listOfAttached)
        {
            if (listOfAttached != null && listOfAttached.Count > 0)
            {
                // Sorting by Filename before storing gives AttachmentList and the displayed rows
                // the same order.
                listOfAttached = listOfAttached.OrderBy(x => x.Filename).ToList();
                AttachmentList = listOfAttached;

                // The string "Attachments" goes first as a header row, so N attachments produce
                // N+1 rows, and the first row is a string rather than an AttachmentToSecure.
                List<object> d = new List<object>();
                d.Add("Attachments");
                d.AddRange(listOfAttached);
                lvAttachments.ItemsSource = d;
                lvAttachments.Visibility = System.Windows.Visibility.Visible;
                // Clearing the row span lets tvFilings fall back to its default span so the
                // attachment list has its own row; with no attachments, tvFilings spans two rows
                // while the list view is Hidden.
                tvFilings.ClearValue(Grid.RowSpanProperty);
            }
            else
            {
                lvAttachments.Visibility = System.Windows.Visibility.Hidden;
                Grid.SetRowSpan(tvFilings, 2);
            }
        }
        /// <summary>
        /// Build the explorer window from a taxonomy entry and a list of documentinformation, optional.
        /// </summary>
        /// <param name="Folders">Taxononmy entry to display.</param>
        /// <param name="Documents">Optional, list of documents to display.</param>
        public void BindExplorer(List<TaxonomyEntry> Folders, List<DocumentInformation> Documents = null)
        {
            List<object> items = new List<object>();
            Folders = Folders.ToList();

            // Folders and documents are each capped at 500, with folders always listed first; for
            // example 700 folders and 600 documents show the first 500 of each, 1000 rows in all.
            if(Folders.Count > 500)
            {
                Folders = Folders.Take(500).ToList();
            }
            items.AddRange(Folders);
            if (Documents != null)
            {
                if(Documents.Count > 500)
                {
                    Documents = Documents.Take(500).ToList();
                }
                items.AddRange(Documents);
            }
            lbExplorer.ItemsSource = items;
        }
        /// <summary>
        /// Listboxitem double clicked in the explorer.
        /// </summary>
        /// <param name="sender">ListBoxItem.</param>
        /// <param name="e">Args.</param>
        public void DoubleClickHandler(object sender, MouseEventArgs e)
        {
            // The sender is the double-clicked ListBoxItem: a TaxonomyEntry context raises
            // ItemNavigated, a DocumentInformation context raises DocumentSelected, and any other
            // context raises nothing.
            ListBoxItem lbi = sender as ListBoxItem;
            if(lbi.DataContext is TaxonomyEntry)
            {
                TaxonomyEntry te = lbi.DataContext as TaxonomyEntry;
                if(ItemNavigated != null)
                {
                    ItemNavigated(sender, new NavigateEventArgs(te));
                }
            }
            else if(lbi.DataContext is DocumentInformation)
            {
                if(DocumentSelected != null)
                {
                    DocumentSelected(sender, new DocumentInformationEventArgs(lbi.DataContext as DocumentInformation));
                }
            }
        }
        /// <summary>
        /// Retrieve an object from a listbox.
        /// </summary>
        /// <param name="source">Listbox.</param>
        /// <param name="point">Location to find the object.</param>
        /// <returns>Object.</returns>
        private static object GetDataFromListBox(ListBox source, Point point)
        {
            UIElement element = source.InputHitTest(point) as UIElement;
            if (element != null)
            {
                object data = DependencyProperty.UnsetValue;
                while (data == DependencyProperty.UnsetValue)
                {
                    data = source.ItemContainerGenerator.ItemFromContainer(element);

                    if (data == DependencyProperty.UnsetValue)
                    {
                        element = VisualTreeHelper.GetParent(element) as UIElement;
                    }

                    if (element == source)
                    {
                        return null;
                    }
                }

                if (data != DependencyProperty.UnsetValue)
                {
                    return data;
                }
            }

            return null;
        }

        private void tvFilings_Drop(object sender, DragEventArgs e)
        {
            TaxonomyEntry filing = e.Data.GetData(typeof(TaxonomyEntry)) as TaxonomyEntry;
        }

        /// <summary>
        /// The button's DataContext is the TaxonomyEntry of its row; a context of another type
        /// reaches AddFiling as a null item because of the as cast.
        /// </summary>
        private void btnAddItem_Click(object sender, RoutedEventArgs e)
        {
            Button b = (sender as Button);
            TaxonomyEntry item = b.DataContext as TaxonomyEntry;

            if(AddFiling != null)
            {
                AddFiling(sender, new AddFilingEventArgs(item));
            }
        }

        /// <summary>
        /// Same lookup as btnAddItem_Click, but raises RemoveFiling for the row's TaxonomyEntry.
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            Button b = (sender as Button);
            TaxonomyEntry item = b.DataContext as TaxonomyEntry;

            if (RemoveFiling != null)
            {
                RemoveFiling(sender, new RemoveFilingEventArgs(item));
            }
        }

        /// <summary>
        /// Shows the first Button inside the hovered StackPanel and marks the event handled, so a
        /// handler seeing it already handled leaves the button alone.
        /// </summary>
        private void StackPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!e.Handled)
            {
                Button b = (sender as StackPanel).Children.OfType<Button>().FirstOrDefault();
                b.Visibility = Visibility.Visible;
                e.Handled = true;
            }
        }

        private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!e.Handled)
            {
                Button b = (sender as StackPanel).Children.OfType<Button>().FirstOrDefault();
                // Hidden rather than Collapsed keeps the button's space, so the row's layout does
                // not shift as the mouse enters and leaves.
                b.Visibility = Visibility.Hidden;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles both states: the checkbox value is copied to the row's AttachmentToSecure, the
        /// sibling image named imgLock is shown or hidden to match, and AttachmentChanged is raised
        /// last.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            AttachmentToSecure att = cb.DataContext as AttachmentToSecure;

            att.SelectedToSecure = cb.IsChecked.Value;

            // The lock image is only updated when the checkbox's direct parent is a StackPanel;
            // Hidden keeps the image's space in the row.
            StackPanel sp = cb.Parent as StackPanel;
            if(sp != null)
            {
                foreach (Image ma in sp.Children.OfType<Image>())
                {
                    if(ma.Name == "imgLock")
                    {
                        if (cb.IsChecked.Value)
                            ma.Visibility = System.Windows.Visibility.Visible;
                        else
                            ma.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
            }

            // The count is taken after this attachment's flag is updated, so checking a third box
            // while two are already checked reports 3.
            if(AttachmentChanged != null)
            {
                AttachmentChanged(sender, new SecureAttachmentCheckChangedArgs(att, GetCheckedAttachmentsCount(), cb.IsChecked.Value));
            }
        }

        private int GetCheckedAttachmentsCount()
        {
            // Counts over AttachmentList rather than the displayed rows, so the header string
            // never enters the count.
            return AttachmentList.Where(x => x.SelectedToSecure).Count();
        }

        /// <summary>
        /// Single-selection counterpart of DoubleClickHandler: a DocumentInformation raises
        /// DocumentClicked and a TaxonomyEntry raises TaxonomyEntrySelected.
        /// </summary>
        private void lbExplorer_Selected(object sender, RoutedEventArgs e)
        {
            ListBoxItem lbi = sender as ListBoxItem ;

            if(lbi.DataContext is DocumentInformation)
            {
                if (DocumentClicked != null)
                {
                    DocumentClicked(sender, new DocumentInformationEventArgs(lbi.DataContext as DocumentInformation));
                }
            }
            else if(lbi.DataContext is TaxonomyEntry)
            {
                if (TaxonomyEntrySelected != null)
                {
                    TaxonomyEntrySelected(sender, new NavigateEventArgs(lbi.DataContext as TaxonomyEntry));
                }
            }
        }

    }
}
