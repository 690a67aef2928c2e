/*
 * Wraps a WPF WebBrowser named ctxWebBrowser in a user control and re-publishes its Navigating,
 * Navigated and LoadCompleted events under its own event names, with this control as sender. The
 * constructor attaches private handlers to the inner browser's events. Each handler raises the
 * matching public event only when something is subscribed. Before forwarding Navigating, the
 * handler switches the underlying ActiveX browser to silent mode. Navigate, Url and GoBack pass
 * straight through to the inner browser.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;




namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for CTXWebBrowser.xaml
    /// </summary>
    public partial class CTXWebBrowser : UserControl
    {

        public delegate void CTXWebBrowserNavigatedEventHandler(object sender, NavigationEventArgs e);
        public event CTXWebBrowserNavigatedEventHandler CTXWebBrowserNavigatedEvent;

        public delegate void CTXWebBrowserLoadCompletedEventHandler(object sender, NavigationEventArgs e);
        public event CTXWebBrowserLoadCompletedEventHandler CTXWebBrowserLoadCompletedEvent;

        public delegate void CTXWebBrowserNavigatingEventHandler(object sender, NavigatingCancelEventArgs e);
        public event CTXWebBrowserNavigatingEventHandler CTXWebBrowserNavigatingEvent;

        public CTXWebBrowser()
        {
            InitializeComponent();
            ctxWebBrowser.Navigating += ctxWebBrowser_Navigating;
            ctxWebBrowser.Navigated += ctxWebBrowser_Navigated;
            ctxWebBrowser.LoadCompleted += ctxWebBrowser_LoadCompleted;
        }

        void ctxWebBrowser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            if (CTXWebBrowserLoadCompletedEvent != null)
            {
                CTXWebBrowserLoadCompletedEvent(this, e);
            }
        }

        void ctxWebBrowser_Navigated(object sender, NavigationEventArgs e)
        {
            if (CTXWebBrowserNavigatedEvent != null)
            {
                CTXWebBrowserNavigatedEvent(this, e);
            }
        }

        void ctxWebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // ActiveXInstance is a non-public property, so it is fetched through reflection and
            // held as dynamic. Setting Silent on that object suppresses the browser's own dialog
            // boxes, and this is repeated at every navigation start.
            dynamic ActiveXwebBrowser = ctxWebBrowser.GetType().InvokeMember("ActiveXInstance", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.NonPublic, null, ctxWebBrowser, new object[] { });
            ActiveXwebBrowser.Silent = true;
            if (CTXWebBrowserNavigatingEvent != null)
            {
                CTXWebBrowserNavigatingEvent(this, e);
            }
        }

        public void Navigate(String URL)
        {
            ctxWebBrowser.Navigate(URL);
        }

        public String Url
        {
            get
            {
                // Source is read without a null check, so this expects a page to have been
                // navigated to first.
                return ctxWebBrowser.Source.AbsoluteUri;
            }
        }

        public void GoBack()
        {
            ctxWebBrowser.GoBack();
        }

    }
}
