/*
 * A user control that lists Bookmark items and turns each row's view and compare button clicks
 * into ViewClicked and CompareClicked events carrying that row's Bookmark.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PrileNex
{
    /// <summary>
    /// validation list.
    /// </summary>
    public partial class ValidationList : UserControl
    {
        public ValidationList()
        {
            InitializeComponent();
        }

        #region public events
        public event BookmarkEventHandler ViewClicked;
        public event BookmarkEventHandler CompareClicked;
        #endregion

        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            // The Bookmark is the clicked button's DataContext, the row's bound item; a context of
            // another type reaches handlers as a null Bookmark.
            Bookmark b = (sender as Button).DataContext as Bookmark;
            if (ViewClicked != null)
            {
                ViewClicked(sender, new BookmarkEventArgs(b));
            }
        }

        private void btnCompare_Click(object sender, RoutedEventArgs e)
        {
            Bookmark b = (sender as Button).DataContext as Bookmark;
            if (CompareClicked != null)
            {
                CompareClicked(sender, new BookmarkEventArgs(b));
            }
        }
        /// <summary>
        /// Load the bookmarklist.
        /// </summary>
        /// <param name="Bookmarks">List of bookmarks to display.</param>
        public void LoadBookmarks(List<Bookmark> Bookmarks)
        {
            // The given list is bound as the ItemsSource itself, replacing any rows shown before.
            bookMarks.ItemsSource = Bookmarks;
        }
    }
}
