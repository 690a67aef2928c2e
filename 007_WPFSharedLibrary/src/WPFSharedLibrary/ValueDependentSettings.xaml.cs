/*
 * Lets the user build a set of conditions from a combo box, either a predefined item or a typed
 * custom value, and keeps them in both a public dictionary and a list box. Each list entry carries
 * its key in its Tag and on its Delete menu item, so removal can clear both places. Saving and
 * closing are left to whoever subscribes to the two events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for ValueDependentSettings.xaml
    /// </summary>
    public partial class ValueDependentSettings : UserControl
    {
        public event RoutedEventHandler CloseForm;
        public event RoutedEventHandler SaveSettings;
        /// <summary>
        /// Keyed by the combo item's Name for predefined choices, or by the typed text for custom
        /// ones; the value is the display text. A key already present is not added again.
        /// </summary>
        public Dictionary<string, string> DependentValues = new Dictionary<string, string>();
        public ValueDependentSettings()
        {
            InitializeComponent();
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            // The menu item's Tag holds the same key that was used when the entry was added.
            if (this.DependentValues.ContainsKey(mi.Tag.ToString()))
            {
                this.DependentValues.Remove(mi.Tag.ToString());
            }
            // The list entry is found by which context menu contains the clicked item.
            ListBoxItem li = this.lbCurrentSettings.Items.OfType<ListBoxItem>().FirstOrDefault(i => i.ContextMenu != null && i.ContextMenu.Items.Contains(mi));
            if (li != null)
            {
                this.lbCurrentSettings.Items.Remove(li);
            }
        }

        private void btnAddCondition_Click(object sender, RoutedEventArgs e)
        {
            string ControlID = ((ComboBoxItem)cbValue.SelectedItem).Name.ToString();
            string Text = ((ComboBoxItem)cbValue.SelectedItem).Content.ToString();
            // The combo item named "customval" stands for a free-text value, so the typed text
            // serves as key, label and value.
            if (ControlID == "customval")
            {
                if (String.IsNullOrEmpty(tbValue.Text))
                {
                    MessageBox.Show("Please enter a value", "Galtenia", MessageBoxButton.OK);
                } else if (!this.DependentValues.ContainsKey(tbValue.Text))
                {
                    this.DependentValues.Add(tbValue.Text, tbValue.Text);
                    AddItemToList(tbValue.Text, tbValue.Text);
                }
                
            } else if (!this.DependentValues.ContainsKey(ControlID))
            {
                this.DependentValues.Add(ControlID, Text);
                AddItemToList(Text, ControlID);
            }
        }

        private void AddItemToList(string Text, string Value)
        {
            ListBoxItem li = new ListBoxItem();
            li.Content = Text;
            // Stored so the entry keeps its dictionary key alongside the shown text.
            li.Tag = Value;
            li.ContextMenu = new ContextMenu();
            Image deleteImage = new Image();
            deleteImage.Source = new BitmapImage(new Uri(String.Format("Images/Delete.ico"), UriKind.Relative));
            MenuItem deleteItem = new MenuItem
            {
                Header = "Delete",
                Icon = deleteImage,
                Tag = Value
            };
            deleteItem.Click += new RoutedEventHandler(this.Delete_Click);

            li.ContextMenu.Items.Add(deleteItem);
            this.lbCurrentSettings.Items.Add(li);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.CloseForm != null)
            {
                // Passes the button's sender and arguments through unchanged.
                this.CloseForm(sender, e);
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (this.SaveSettings != null)
            {
                this.SaveSettings(sender, e);
            }
        }

        private void cbValue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early while no item is selected.
            if (cbValue.SelectedItem == null)
            {
                return;
            }
            string c = ((ComboBoxItem)cbValue.SelectedItem).Name.ToString();
            // The custom text panel is shown only while the free-text choice is selected.
            if (c == "customval")
            {
                this.spCustomValue.Visibility = Visibility.Visible;
            } else
            {
                this.spCustomValue.Visibility = Visibility.Collapsed;
            }
        }
    }
}
