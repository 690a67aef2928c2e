using System.Windows;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Asks for a date format for a custom date field.
    /// </summary>
    public partial class CustomDateFormat : Window
    {
        /// <summary>
        /// The format entered, set when Confirm is pressed.
        /// </summary>
        public string DateFormat { get; private set; }

        /// <summary>
        /// True unless the window was left with Confirm; Cancel, Escape and the close box all
        /// leave it true.
        /// </summary>
        public bool WasClosed { get; private set; } = true;

        public CustomDateFormat()
        {
            InitializeComponent();
            tbFormat.Focus();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            DateFormat = tbFormat.Text;
            WasClosed = false;
            Close();
        }
    }
}
