/*
 * A user control that lists existing documents and lets the user pick one or type a title for a
 * new one, reporting either choice to the host through events. Call LoadClaimData to fill the
 * heading and list and to set which radio buttons show. SetApp swaps the visible panel by
 * application type, and SetDocTitle pre-fills the title box that Button_Click reads.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TextBlock = System.Windows.Controls.TextBlock;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for DocumentChooser.xaml
    /// </summary>
    public partial class DocumentChooser : UserControl
    {
        /// <summary>
        /// Raised by btnNewVersion_Click with the DocumentInformation taken from the clicked
        /// button's DataContext.
        /// </summary>
        public event PrileNex.DocumentInformationEventHandler DocumentSelected;
        /// <summary>
        /// Raised by Button_Click with whatever text tbFileName holds at click time.
        /// </summary>
        public event PrileNex.TextEnteredEventHandler NewDocument;

        public List<PrileNex.DocumentInformation> ListOfDocuments;

        public enum AppType
        {
            Word,
            Excel,
            PowerPoint,
            Outlook
        }
        public DocumentChooser()
        {
            InitializeComponent();          
        }

        /// <summary>
        /// Word matches no case, so docFile and genFile keep their current visibility; Excel,
        /// Outlook and PowerPoint hide docFile and show genFile.
        /// </summary>
        public void SetApp(AppType appType)
        {
            switch (appType)
            {
                case AppType.Excel:
                case AppType.Outlook:
                case AppType.PowerPoint:
                    docFile.Visibility = System.Windows.Visibility.Collapsed;
                    genFile.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (NewDocument != null)
                NewDocument(sender, new PrileNex.TextEnteredEventArgs(tbFileName.Text));
        }



        public void LoadClaimData(string name, List<PrileNex.DocumentInformation> existingDocs, bool AllowAddNew)
        {
            lblItemName.Text = name;
            spDocuments.ItemsSource = existingDocs;

            // When adding is not allowed, the create option is hidden and unchecked and override
            // is checked, so a hidden option is never left selected.
            if (!AllowAddNew)
            {
                rbCreateNew.Visibility = System.Windows.Visibility.Collapsed;
                rbCreateNew.IsChecked = false;
                rbOverrideVersion.IsChecked = true;
            }
            else
            {
                rbCreateNew.Visibility = System.Windows.Visibility.Visible;
            }

            // The empty check runs last, so it overrides the step above: with AllowAddNew true and
            // zero documents, both radio buttons end up collapsed.
            if (existingDocs.Count == 0)
            {
                rbCreateNew.Visibility = rbOverrideVersion.Visibility = System.Windows.Visibility.Collapsed;
            }
            
        }

        /// <summary>
        /// `as` gives null if the DataContext is not a DocumentInformation, and that null is passed
        /// on in the event args.
        /// </summary>
        private void btnNewVersion_Click(object sender, RoutedEventArgs e)
        {
            Button bt = sender as Button;

            if (DocumentSelected != null)
                DocumentSelected(sender, new PrileNex.DocumentInformationEventArgs(bt.DataContext as PrileNex.DocumentInformation));
        }


        /// <summary>
        /// Overwrites any text the user already typed, since Button_Click reads the same box.
        /// </summary>
        public void SetDocTitle(string Title)
        {
            tbFileName.Text = Title;
        }
    }
}
