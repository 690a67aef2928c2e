// Stand-in for: the EO embedded Chromium browser control (EO.WebBrowser, EO.WinForm, EO.Base). No page is loaded or
// rendered: a navigation (LoadUrl, or setting Url) raises BeforeNavigate and, unless a handler cancels it, sets Url
// and raises LoadCompleted, so the suite's own navigation handlers run. Runtime.AddLicense accepts the call and
// neither checks nor makes a key.
namespace EO.Base
{
    using System;

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception errorException) { ErrorException = errorException; }
        public Exception ErrorException { get; private set; }
    }

    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);

    public static class Runtime
    {
        /// <summary>Whether the browser engine would run in its own worker process; the stand-in only keeps the value.</summary>
        public static bool EnableEOWP { get; set; }

        /// <summary>Raised for errors the browser engine reports.</summary>
        public static event ExceptionEventHandler Exception;

        /// <summary>What the engine does on an error of its own: it raises Exception.</summary>
        public static void RaiseException(Exception error)
        {
            var handler = Exception;
            if (handler != null) handler(null, new ExceptionEventArgs(error));
        }
    }
}

namespace EO.WebBrowser
{
    using System;
    using System.Collections.Generic;

    public static class Runtime
    {
        /// <summary>Accepts the licence key call; the stand-in has no licensing and keeps nothing.</summary>
        public static void AddLicense(string license) { }
    }

    public enum ErrorCode
    {
        None = 0,
        Aborted = -3,
        ConnectionFailed = -9
    }

    public class BeforeNavigateEventArgs : EventArgs
    {
        public BeforeNavigateEventArgs(string oldUrl, string newUrl) { OldUrl = oldUrl; NewUrl = newUrl; }
        public string OldUrl { get; private set; }
        public string NewUrl { get; private set; }
        public bool Cancel { get; set; }
    }

    public class LoadCompletedEventArgs : EventArgs
    {
        public LoadCompletedEventArgs(string url, int httpStatusCode) { Url = url; HttpStatusCode = httpStatusCode; }
        public string Url { get; private set; }
        public int HttpStatusCode { get; private set; }
    }

    public class LoadFailedEventArgs : EventArgs
    {
        public LoadFailedEventArgs(string url, ErrorCode errorCode, string errorMessage) { Url = url; ErrorCode = errorCode; ErrorMessage = errorMessage; }
        public string Url { get; private set; }
        public ErrorCode ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
    }

    public class NewWindowEventArgs : EventArgs
    {
        public NewWindowEventArgs(string targetUrl) { TargetUrl = targetUrl; }
        public string TargetUrl { get; private set; }
        public bool Accepted { get; set; }
    }

    public class CertificateErrorEventArgs : EventArgs
    {
        public CertificateErrorEventArgs(string url) { Url = url; }
        public string Url { get; private set; }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public ConsoleMessageEventArgs(string message, string source) { Message = message; Source = source; }
        public string Message { get; private set; }
        public string Source { get; private set; }
    }

    public class RenderUnresponsiveEventArgs : EventArgs
    {
        public RenderUnresponsiveEventArgs(string javaScriptStackTrace) { JavaScriptStackTrace = javaScriptStackTrace; }
        public string JavaScriptStackTrace { get; private set; }
    }

    public class MenuItem
    {
        public MenuItem(string text, int commandId) { Text = text; CommandId = commandId; }
        public string Text { get; private set; }
        public int CommandId { get; private set; }
    }

    public class MenuItemCollection : List<MenuItem>
    {
    }

    public class Menu
    {
        public Menu() { Items = new MenuItemCollection(); }
        public MenuItemCollection Items { get; private set; }
    }

    public class BeforeContextMenuEventArgs : EventArgs
    {
        public BeforeContextMenuEventArgs(Menu menu) { Menu = menu; }
        public Menu Menu { get; private set; }
    }

    public delegate void BeforeNavigateHandler(object sender, BeforeNavigateEventArgs e);
    public delegate void LoadCompletedEventHandler(object sender, LoadCompletedEventArgs e);
    public delegate void LoadFailedEventHandler(object sender, LoadFailedEventArgs e);
    public delegate void NewWindowHandler(object sender, NewWindowEventArgs e);
    public delegate void CertificateErrorHandler(object sender, CertificateErrorEventArgs e);
    public delegate void ConsoleMessageHandler(object sender, ConsoleMessageEventArgs e);
    public delegate void RenderUnresponsiveHandler(object sender, RenderUnresponsiveEventArgs e);
    public delegate void BeforeContextMenuHandler(object sender, BeforeContextMenuEventArgs e);

    public class EngineOptions
    {
        public string CachePath { get; set; }
        public string ExtraCommandLineArgs { get; set; }
    }

    public class Engine
    {
        public Engine() { Options = new EngineOptions(); }
        public EngineOptions Options { get; private set; }
    }

    public class WebView : IDisposable
    {
        private string url = "";
        private bool isReady;

        public WebView() { Engine = new Engine(); ZoomFactor = 1.0; }

        public event BeforeNavigateHandler BeforeNavigate;
        public event LoadCompletedEventHandler LoadCompleted;
        public event LoadFailedEventHandler LoadFailed;
        public event NewWindowHandler NewWindow;
        public event CertificateErrorHandler CertificateError;
        public event ConsoleMessageHandler ConsoleMessage;
        public event RenderUnresponsiveHandler RenderUnresponsive;
        public event BeforeContextMenuHandler BeforeContextMenu;
        public event EventHandler IsReadyChanged;

        public Engine Engine { get; private set; }
        public string CustomUserAgent { get; set; }
        public double ZoomFactor { get; set; }
        public double AudioVolume { get; private set; }
        public bool IsDisposed { get; private set; }
        /// <summary>The URLs loaded so far, oldest first.</summary>
        public List<string> History { get; } = new List<string>();

        /// <summary>True once the view is created; the control sets it when it gets its window.</summary>
        public bool IsReady
        {
            get { return isReady; }
            internal set { if (isReady == value) return; isReady = value; if (IsReadyChanged != null) IsReadyChanged(this, EventArgs.Empty); }
        }

        public string Url
        {
            get { return url; }
            set { LoadUrl(value); }
        }

        /// <summary>Navigates: raises BeforeNavigate and, when not cancelled, takes the URL and raises LoadCompleted.</summary>
        public void LoadUrl(string newUrl)
        {
            if (IsDisposed) throw new ObjectDisposedException("WebView");
            newUrl = newUrl ?? "";
            var before = new BeforeNavigateEventArgs(url, newUrl);
            if (BeforeNavigate != null) BeforeNavigate(this, before);
            if (before.Cancel) return;
            url = newUrl;
            History.Add(newUrl);
            if (LoadCompleted != null) LoadCompleted(this, new LoadCompletedEventArgs(newUrl, 200));
        }

        public void StopLoad() { }

        public bool GoBack()
        {
            if (History.Count < 2) return false;
            History.RemoveAt(History.Count - 1);
            var previous = History[History.Count - 1];
            History.RemoveAt(History.Count - 1);
            LoadUrl(previous);
            return true;
        }

        public void Reload() { LoadUrl(url); }

        public void Zoom(double factor) { ZoomFactor = factor; }

        public void SetAudioVolume(double volume) { AudioVolume = volume; }

        /// <summary>Developer tools are part of the real engine; the stand-in has none to show.</summary>
        public void ShowDevTools(IntPtr containerWindow) { }

        /// <summary>What the page would do: the load fails with the given error (raises LoadFailed).</summary>
        public void RaiseLoadFailed(string failedUrl, ErrorCode code, string message) { if (LoadFailed != null) LoadFailed(this, new LoadFailedEventArgs(failedUrl, code, message)); }
        /// <summary>What the page would do: it asks for a new window (raises NewWindow).</summary>
        public void RaiseNewWindow(string targetUrl) { if (NewWindow != null) NewWindow(this, new NewWindowEventArgs(targetUrl)); }
        /// <summary>What the page would do: it writes to the console (raises ConsoleMessage).</summary>
        public void RaiseConsoleMessage(string message, string source) { if (ConsoleMessage != null) ConsoleMessage(this, new ConsoleMessageEventArgs(message, source)); }
        /// <summary>What the engine would do on a bad certificate (raises CertificateError).</summary>
        public void RaiseCertificateError(string errorUrl) { if (CertificateError != null) CertificateError(this, new CertificateErrorEventArgs(errorUrl)); }
        /// <summary>What the engine would do on a hung page (raises RenderUnresponsive).</summary>
        public void RaiseRenderUnresponsive(string stackTrace) { if (RenderUnresponsive != null) RenderUnresponsive(this, new RenderUnresponsiveEventArgs(stackTrace)); }
        /// <summary>What the engine does on a right click: it raises BeforeContextMenu and returns the menu the handlers built.</summary>
        public Menu RaiseBeforeContextMenu()
        {
            var menu = new Menu();
            if (BeforeContextMenu != null) BeforeContextMenu(this, new BeforeContextMenuEventArgs(menu));
            return menu;
        }

        public void Dispose()
        {
            IsDisposed = true;
            IsReady = false;
        }
    }
}

namespace EO.WinForm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using EO.WebBrowser;

    /// <summary>A WinForms control that holds a WebView; it draws only a plain background and the current URL.</summary>
    public class WebControl : Control
    {
        private WebView webView;

        public WebControl() { WebView = new WebView(); }

        public WebView WebView
        {
            get { return webView; }
            set { webView = value; if (webView != null && IsHandleCreated) webView.IsReady = true; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (webView != null) webView.IsReady = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (webView != null) TextRenderer.DrawText(e.Graphics, webView.Url ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && webView != null) webView.Dispose();
            base.Dispose(disposing);
        }
    }
}
