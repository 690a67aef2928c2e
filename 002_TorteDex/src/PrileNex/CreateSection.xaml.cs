/*
 * Code-behind for a user control whose submit and cancel buttons only forward to callbacks the
 * host assigns. Both callbacks receive a null sender and null arguments, and the section type list
 * starts on its first entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace PrileNex
{
    /// <summary>
    /// Interaction logic for CreateSection.xaml
    /// </summary>
    public partial class CreateSection : UserControl
    {
        public System.Windows.Forms.FormClosedEventHandler OnClose
        {
            get;
            set;
        }

        public EventHandler OnConfirm
        {
            get;
            set;
        }

        public CreateSection()
        {
            InitializeComponent();
            cbxSectionType.SelectedIndex = 0;
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // If the host has not set OnConfirm, the null-conditional call makes this button do
            // nothing.
            OnConfirm?.Invoke(null, null);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnClose?.Invoke(null, null);
        }
    }
}
