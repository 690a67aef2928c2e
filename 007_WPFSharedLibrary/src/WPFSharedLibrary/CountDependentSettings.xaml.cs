/*
 * Lets a user build a list of count-based conditions, held in CurrentSettings; each condition is
 * an operator, a whole number and an optional even-only or odd-only flag. Adding reads the number
 * box, the operator combo and the parity checkboxes into a new entry. FillCurrentSettings then
 * rebuilds the list box from CurrentSettings, giving each row a Delete menu item that carries the
 * row's index. SingleItemMode limits both the conditions accepted and the rows shown to one.
 * Cancel and Confirm only forward their clicks through CloseForm and SaveSettings, and
 * CountDependentEventArgs carries such a list with a readable ToString.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WPFSharedLibrary;


namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for CountDependentSettings.xaml
    /// </summary>
    public partial class CountDependentSettings : UserControl
    {

        #region Properties

        public bool SingleItemMode { get; set; }

        public List<CountDependentSetting> CurrentSettings = new List<CountDependentSetting>();

        #endregion

        #region Event Handlers

        public event RoutedEventHandler CloseForm;
        public event RoutedEventHandler SaveSettings;

        #endregion

        #region Constructors

        public CountDependentSettings()
        {
            InitializeComponent();
            // Keys are the texts shown in the combo box and values are the operator symbols. "="
            // is selected by default, and the same value is restored after each added condition.
            Dictionary<string, object> operatorDictionary = new Dictionary<string, object>();
            operatorDictionary.Add("Equal to", "=");
            operatorDictionary.Add("Not equal to", "!=");
            operatorDictionary.Add("Greater than", ">");
            operatorDictionary.Add("Less than", "<");
            cbxOperator.ItemsSource = operatorDictionary;
            cbxOperator.SelectedValue = "=";
        }

        #endregion

        #region Functions

        public void FillCurrentSettings()
        {
            lbCurrentSettings.Items.Clear();
            int index = 0;
            foreach (CountDependentSetting cds in CurrentSettings)
            {
                // Row text is the operator, then the number, then any parity note; for example,
                // Operator ">", Number 5 and IsEven true give ">5; Even only".
                TextBlock lblText = new TextBlock
                {
                    Text=cds.Operator + cds.Number.ToString() + (cds.Parity.IsEven ? "; Even only" : "") + (cds.Parity.IsOdd ? "; Odd only" : ""),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Style = this.Resources["ButtonText"] as Style
                };
                ListBoxItem lbi = new ListBoxItem();
                lbi.Content = lblText;
                lbi.ContextMenu = new ContextMenu();

                Image imgDelete = new Image();
                imgDelete.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"Images/Delete.ico", UriKind.Relative));
                // Tag holds the setting's position in CurrentSettings, which Delete_Click removes.
                // Because the list is rebuilt after every change, each tag matches the setting's
                // current position.
                MenuItem mi = new MenuItem { Header = "Delete", Icon = imgDelete, Tag = index };
                mi.Click += Delete_Click;
                lbi.ContextMenu.Items.Add(mi);

                lbCurrentSettings.Items.Add(lbi);

                index++;

                // In SingleItemMode only the first setting gets a row.
                if (SingleItemMode)
                {
                    break;
                }
            }
        }

        #endregion

        #region Events

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            int parsed;
            if (int.TryParse(menuItem.Tag.ToString(), out parsed))
            {
                CurrentSettings.RemoveAt(parsed);
                FillCurrentSettings();
            }
        }


        private void btnAddCondition_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentSettings.Count > 0 && SingleItemMode)
            {
                MessageBox.Show("You may only add one condition when editing a single field.");
                return;
            }

            CountDependentSetting NewSetting = new CountDependentSetting();

            int numberParse;
            // Text that is not a whole number adds nothing, yet the list is still refreshed below.
            if (int.TryParse(tbNumber.Text, out numberParse))
            {
                NewSetting.Number = numberParse;
                NewSetting.Operator = cbxOperator.SelectedValue.ToString();
                // A null IsChecked counts as unchecked.
                NewSetting.Parity.IsEven = cbEven.IsChecked.HasValue && (bool)cbEven.IsChecked;
                NewSetting.Parity.IsOdd = cbOdd.IsChecked.HasValue && (bool)cbOdd.IsChecked;

                CurrentSettings.Add(NewSetting);

                tbNumber.Text = "";
                cbxOperator.SelectedValue = "=";


            }
            FillCurrentSettings();

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if(CloseForm!=null)
            {
                CloseForm(sender, e);
            }
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if(SaveSettings!=null)
            {
                SaveSettings(sender, e);
            }
        }

        /// <summary>
        /// Checking either parity box disables the other, and unchecking it re-enables the other,
        /// so only one parity restriction can be ticked at a time.
        /// </summary>
        private void cbEven_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbOdd.IsEnabled = false;
        }

        private void cbOdd_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbEven.IsEnabled = false;
        }

        private void cbEven_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbOdd.IsEnabled = true;
        }

        private void cbOdd_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            cbEven.IsEnabled = true;
        }



        #endregion
    }

}

public class CountDependentEventArgs : EventArgs
{
    public List<CountDependentSetting> SettingList { get; private set; }

    public CountDependentEventArgs(List<CountDependentSetting> CountDependentInfo)
    {
        SettingList = CountDependentInfo;
    }

    /// <summary>
    /// Returns "null" for a missing list and an empty string for an empty one. Otherwise each
    /// setting adds a segment such as "&gt; 5, IsEven:True, IsOdd:False; ".
    /// </summary>
    public override string ToString()
    {
        string theString = "";

        if(SettingList==null)
        {
            return "null";
        }

        foreach (CountDependentSetting cds in SettingList)
        {
            theString += String.Format("{0} {1}, IsEven:{2}, IsOdd:{3}; ", cds.Operator, cds.Number, cds.Parity.IsEven, cds.Parity.IsOdd);
        }
        return theString;
    }
}
