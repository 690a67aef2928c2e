/*
 * A user control with open, cancel, preview and open-all buttons whose click handlers forward the
 * original sender and RoutedEventArgs to matching public events, leaving every action to the host.
 * EwsID and IsSignedDocument are public fields exposed for the host to set and read.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for DownloadAssembly.xaml
    /// </summary>
    public partial class DownloadAssembly : UserControl
    {
        public int EwsID;
        public bool IsSignedDocument;

        public event EventHandler OnOpenClick;
        public event EventHandler OnCancelClick;
        public event EventHandler OnPreviewClick;
        public event EventHandler OnOpenAllClick;

        public DownloadAssembly()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Collapses the open-all button; nothing in this class makes it visible again.
        /// </summary>
        public void HideDownloadAllButton()
        {
            btnOpenAllDocuments.Visibility = System.Windows.Visibility.Collapsed;
        }


        /// <summary>
        /// Each handler checks for subscribers first, so a click with no subscriber does nothing.
        /// </summary>
        private void btnOpenDocument_Click(object sender, RoutedEventArgs e)
        {
            if (OnOpenClick != null)
                OnOpenClick(sender, e);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (OnCancelClick != null)
                OnCancelClick(sender, e);
        }

        private void btnPreview_Click(object sender, RoutedEventArgs e)
        {
            if (OnPreviewClick != null)
                OnPreviewClick(sender, e);
        }

        private void btnOpenAllDocuments_Click(object sender, RoutedEventArgs e)
        {
            if (OnOpenAllClick != null)
                OnOpenAllClick(sender, e);
        }
    }
}
