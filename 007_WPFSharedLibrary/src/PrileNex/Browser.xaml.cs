using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrileNex
{
    /// <summary>
    /// Breadcrumb bar above the filing explorer: the path of the current folder, an Up button, a
    /// New Folder button and a document search box.
    /// </summary>
    public partial class Browser : UserControl
    {
        /// <summary>
        /// The folders of the current path, from the root down, matched to the path's segments by
        /// position.
        /// </summary>
        public List<TaxonomyEntry> entries;
        /// <summary>
        /// Offered from the root crumb's context menu.
        /// </summary>
        public List<TaxonomyEntry> rootFolders;
        /// <summary>
        /// Text of the root crumb.
        /// </summary>
        public string TaxonomyName;

        public Browser()
        {
            InitializeComponent();
        }

        #region public events
        public event BreadcrumbItemEventHandler PathChanged;
        public event EventHandler Up_Clicked;
        public event EventHandler New_Clicked;
        public event TextEnteredEventHandler SearchEntered;
        #endregion

        public bool ShowNewFolderButton
        {
            get { return btnNew.Visibility == Visibility.Visible; }
            set { btnNew.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Rebuilds the crumbs. The root crumb (TaxonomyName, Data null) always comes first; a path
        /// other than the taxonomy name adds one crumb per backslash-separated segment, e.g.
        /// "A\B" gives root, A, B, with entries[0] and entries[1] as their Data.
        /// </summary>
        public void SetPath(string path)
        {
            spPath.Children.Clear();

            Button root = AddCrumb(TaxonomyName, null);
            if (rootFolders != null && rootFolders.Count > 0)
            {
                root.ContextMenu = new ContextMenu();
                foreach (TaxonomyEntry folder in rootFolders)
                {
                    MenuItem mi = new MenuItem() { Header = folder.ShownText, Tag = new BreadcrumbItem() { Data = folder } };
                    mi.Click += Crumb_Click;
                    root.ContextMenu.Items.Add(mi);
                }
            }

            if (!String.IsNullOrEmpty(path) && path != TaxonomyName)
            {
                string[] segments = path.Split('\\');
                for (int i = 0; i < segments.Length; i++)
                {
                    TaxonomyEntry data = (entries != null && i < entries.Count) ? entries[i] : null;
                    AddCrumb(segments[i], data);
                }
            }
        }

        private Button AddCrumb(string text, TaxonomyEntry data)
        {
            if (spPath.Children.Count > 0)
            {
                spPath.Children.Add(new TextBlock() { Text = "\\", VerticalAlignment = VerticalAlignment.Center });
            }
            Button crumb = new Button() { Content = text, Margin = new Thickness(2, 0, 2, 0), Tag = new BreadcrumbItem() { Data = data } };
            crumb.Click += Crumb_Click;
            spPath.Children.Add(crumb);
            return crumb;
        }

        /// <summary>
        /// Crumb buttons and root-folder menu items carry their BreadcrumbItem in Tag.
        /// </summary>
        private void Crumb_Click(object sender, RoutedEventArgs e)
        {
            BreadcrumbItem item = (sender as FrameworkElement).Tag as BreadcrumbItem;
            if (PathChanged != null)
            {
                PathChanged(this, new BreadcrumbItemEventArgs(item));
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (Up_Clicked != null)
            {
                Up_Clicked(this, EventArgs.Empty);
            }
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (New_Clicked != null)
            {
                New_Clicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enter sends the box's text as the search.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && SearchEntered != null)
            {
                SearchEntered(this, new TextEnteredEventArgs(tbSearch.Text));
            }
        }
    }
}
