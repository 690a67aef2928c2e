using System.Windows;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Asks for a number format for a custom number field.
    /// </summary>
    public partial class CustomNumberFormat : Window
    {
        /// <summary>
        /// The format entered, set when Confirm is pressed; null when the window was cancelled or
        /// closed.
        /// </summary>
        public string NumberFormat { get; private set; }

        public CustomNumberFormat()
        {
            InitializeComponent();
            tbFormat.Focus();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            NumberFormat = tbFormat.Text;
            Close();
        }
    }
}
