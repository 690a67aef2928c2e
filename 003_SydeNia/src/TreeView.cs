/*
 * Hosts an EO.WebBrowser view that shows a server-side tree page and turns navigations to certain
 * server pages into dialogs and events for the owning code. The constructor builds a progress
 * panel and then the browser, and Navigate loads the tree page for the configured taxonomy. Every
 * navigation passes through WebView_BeforeNavigate, which asks CheckURL whether to cancel it, and
 * every finished load goes through CheckURL again with noNavigate false. CheckURL reads IDs from
 * the query string and, depending on Action, shows download, upload, insert or save dialogs and
 * raises the matching events. loadSuccess and failedOnce together allow one retry after a failed
 * load, and frmDownload is shared between loads: CheckURL only builds a new download dialog while
 * it is null.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using EO.WebBrowser;
using SydeNia.GalteniaCTXDataService;
using SydeNia.Properties;

namespace SydeNia
{
  /// <summary>
  /// The public fields are the settings and results shared with the owning code, and Action decides
  /// which branch of CheckURL handles a recognised page.
  /// </summary>
  public class TreeView : UserControl
  {
    public EO.WinForm.WebControl chromeBrowser;
    /// <summary>
    /// Starts at BrowserClosed, and CheckURL changes it only to UploadClose, when an upload URL
    /// carries ctxoclose=true.
    /// </summary>
    public BrowserResult BrowserResult = BrowserResult.BrowserClosed;
    /// <summary>
    /// Default means plain tree browsing, where the claim, upload and connection pages are handled.
    /// Any other value switches CheckURL to claim selection, which acts on SearchSave and
    /// SearchOpen.
    /// </summary>
    public DialogAction Action = DialogAction.Default;
    public OfficeGlobals officeGlobals;
    public object DataRoomLists;
    public object application;
    public string ActiveDocumentName;
    /// <summary>
    /// Set by CheckURL from the listitemid or summary id in the query string, and passed on in
    /// UploadDocumentEventArgs.
    /// </summary>
    public int UploadingDocumentListItemID;
    public string UploadingDocumentTitle;
    public bool AutomateAfterUpload;
    public int AutoTemplateID;
    /// <summary>
    /// Stays non-null after the Open, OpenAll and single-document paths, and while it is set
    /// CheckURL skips the whole download branch.
    /// </summary>
    public frmDownloadAssembly frmDownload = null;
    /// <summary>
    /// Used only in SearchSave: if it is false, CheckURL sets it back to true and returns false
    /// once, so that one navigation is not cancelled.
    /// </summary>
    public bool stopBrowser = true;
    public Point lastPos;
    /// <summary>
    /// Set to false by LoadFailed and to true by LoadCompleted or a cancelled navigation.
    /// Navigate(0) reloads the tree page whenever this is false.
    /// </summary>
    public bool loadSuccess = false;
    public bool IsAuthor = false;
    /// <summary>
    /// Passed to frmInsertClause when an existing claim is opened.
    /// </summary>
    public bool attachMode = false;

    public event AttachDocumentEventHandler AttachDocumentEvent;
    public event DownloadDocumentEventHandler DownloadDocumentEvent;
    public event DownloadDocumentMultipleEventHandler DownloadDocumentMultipleEvent;
    public event UploadDocumentEventHandler UploadDocumentEvent;
    public event OpenDocumentEventHandler OpenDocumentEvent;
    public event InsertDocumentEventHandler InsertDocumentEvent;
    public event InsertHyperlinkEventHandler InsertHyperlinkEvent;
    public event EasyCompleteEventHandler EasyCompleteEvent;
    public event SubmitDocumentToClaimEventHandler SubmitDocumentToClaimEvent;
    public event SaveAsEventHandler SaveAsEvent;
    public event SubmitUpdateEventHandler SubmitUpdateEvent;
    public event RefreshListsEventHandler RefreshLists;
    public Form frmParent = null;
    public bool ShowExternalLink = true;
    /// <summary>
    /// Limits the LoadFailed retry to one attempt. LoadCompleted clears it, so each successful load
    /// arms a new retry.
    /// </summary>
    public bool failedOnce = false;
    /// <summary>
    /// Passed to frmInsertClause as IsDocumentOpen.
    /// </summary>
    public bool DocumentOpen = false;
    /// <summary>
    /// The constructor centers this spinner inside pnlProgress.
    /// </summary>
    public PictureBox imgProgress = new PictureBox();
    /// <summary>
    /// Stays zero when the integration XML has no DefaultTaxonomy, and then Navigate does nothing.
    /// </summary>
    public int TaxonomyID = 0;

    /// <summary>
    /// Needs officeGlobals, so the constructor calls it only after that field is assigned. The
    /// licence is added before any WebView is created, and every browser event handler is attached
    /// before the first URL is set.
    /// </summary>
    public void InitializeChromium()
    {
      EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);

      chromeBrowser = new EO.WinForm.WebControl();
      chromeBrowser.Location = new Point(0, 0);
      chromeBrowser.MinimumSize = new Size(20, 20);
      chromeBrowser.Dock = DockStyle.Fill;
      chromeBrowser.WebView = new EO.WebBrowser.WebView();
      chromeBrowser.WebView.CustomUserAgent = officeGlobals.AgentString;
      chromeBrowser.WebView.LoadCompleted += WebView_LoadCompleted;
      chromeBrowser.WebView.CertificateError += WebView_CertificateError;
      chromeBrowser.WebView.BeforeNavigate += WebView_BeforeNavigate;
      chromeBrowser.WebView.LoadFailed += WebView_LoadFailed;
      chromeBrowser.WebView.RenderUnresponsive += WebView_RenderUnresponsive;
      chromeBrowser.WebView.BeforeContextMenu += WebView_BeforeContextMenu;
      // Only a web root containing "://" is turned into an integrated-authentication allow list.
      if (officeGlobals.GalteniaCTX_WebRoot != null && officeGlobals.GalteniaCTX_WebRoot.Contains("://"))
      {
        string ctxURL = officeGlobals.GalteniaCTX_WebRoot.Split(new string[] { "://" }, StringSplitOptions.None)[1].Split('/')[0];
        // A non-empty GalteniaCTX_NTLM value replaces the host taken from the web root.
        if (officeGlobals.GalteniaCTX_NTLM != "") ctxURL = officeGlobals.GalteniaCTX_NTLM;
        // Chromium's --auth-server-whitelist switch names the servers that may use integrated
        // Windows authentication.
        chromeBrowser.WebView.Engine.Options.ExtraCommandLineArgs = "--auth-server-whitelist=\"" + ctxURL + "\"";
      }
      // The version is part of the cache folder name, so each version of the add-in uses its own
      // browser cache.
      chromeBrowser.WebView.Engine.Options.CachePath = Path.GetTempPath() + "\\eo.webbrowser.cache.galtenia." + officeGlobals.GetVersion();

      // pnlProgress was added first in InitializeComponent, so it sits at index 0 and covers the
      // browser, which also fills the control, until LoadCompleted hides the panel.
      this.Controls.Add(chromeBrowser);
    }

    /// <summary>
    /// Replaces the page's own context menu with a single Refresh entry carrying the command ID
    /// shown.
    /// </summary>
    private void WebView_BeforeContextMenu(object sender, BeforeContextMenuEventArgs e)
    {
      e.Menu.Items.Clear();
      e.Menu.Items.Add(new EO.WebBrowser.MenuItem("Refresh", 103));
    }

    private void WebView_RenderUnresponsive(object sender, RenderUnresponsiveEventArgs e)
    {
      // Logs the renderer's JavaScript stack trace as a critical error, with an empty string used
      // for a missing trace.
      officeGlobals.Logger("", e.JavaScriptStackTrace.ToStringOrNullToDefault(""), "TreeView.WebView_RenderUnresponsive", false, true, false, OfficeGlobals.ErrorType.CriticalError);
    }

    /// <summary>
    /// Load Failed and stopped - allows us to try on the server again
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WebView_LoadFailed(object sender, LoadFailedEventArgs e)
    {
      // Marks the view as not loaded, so a later Navigate(0) reloads the tree page even if the URL
      // matches.
      loadSuccess = false;
      if (!failedOnce)
      {
        WebView webView = (WebView)sender;
        // BeginInvoke queues the retry on the control's thread, so it runs after this handler
        // returns. Navigate(0) then reloads the tree page, because loadSuccess is now false.
        this.BeginInvoke(new Action(() =>
        {
          failedOnce = true;
          Navigate(0);
        }));
      }
    }

    private void WebView_CertificateError(object sender, CertificateErrorEventArgs e)
    {
    }

    /// <summary>
    /// Checks if we are on the treeview.aspx page so we don't refresh and
    /// close the browser on what we are looking at.
    /// </summary>
    /// <returns>True/False</returns>
    public bool IsPageOnTreeView()
    {
      // The URL is lowercased first, so any casing of the page name matches.
      return chromeBrowser.WebView.Url.ToLower().Contains("treeview.aspx");
    }

    /// <summary>
    /// Order matters here: officeGlobals must be set before the TaxonomyID lookup and before
    /// InitializeChromium, and InitializeComponent must create pnlProgress before the spinner is
    /// placed inside it.
    /// </summary>
    public TreeView(OfficeGlobals oGlobals, DataRoomInformation2 dataRoomInfo, List<DataRoomInformation2> daLists)
    {
      DataRoomLists = daLists;
      officeGlobals = oGlobals;
      // Reads DefaultTaxonomy from the data room's integration XML, with "0" as the default text
      // and 0 as the default number.
      TaxonomyID = officeGlobals.GetXmlSetting(officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);
      InitializeComponent();
      imgProgress.Image = Resources.ajax_loader;
      // Centers the spinner. With the designer size of 302x685 and a PictureBox's default 100x50,
      // x = 151 - 50 = 101 and y = 342 - 25 = 317.
      int x = pnlProgress.Width / 2 - imgProgress.Width / 2;
      int y = pnlProgress.Height / 2 - imgProgress.Height / 2;
      // With no anchor, WinForms keeps the spinner at the same relative position as the panel
      // resizes.
      imgProgress.Anchor = AnchorStyles.None;
      imgProgress.Dock = DockStyle.None;
      imgProgress.Location = new Point(x, y);
      pnlProgress.Controls.Add(imgProgress);

      this.InitializeChromium();
    }

    private void TreeView_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Invoke runs the dialog on the control's thread and blocks until it closes, so CheckURL
    /// returns only after the user has chosen.
    /// </summary>
    private void SavetoExisting(DataRoomItemInformation item)
    {
      this.Invoke(new MethodInvoker(() =>
      {
        using (frmSelectDocument frm = new frmSelectDocument(officeGlobals))
        {
          frm.ActiveDocumentName = ActiveDocumentName;
          frm.docInfo = item;
          frm.StartPosition = FormStartPosition.CenterParent;
          if (frm.ShowDialog() == DialogResult.OK)
          {
            // A DocumentNumber of -1 submits a new file to the claim under the chosen file name.
            // Any other value updates that existing document number. After either one, the parent
            // form is closed.
            if (frm.DocumentNumber == -1)
            {
              this.SubmitDocumentToClaimEvent(this, new SubmitDocumentToClaimEventArgs(item, frm.FileName));
            }
            else
            {
              this.SubmitUpdateEvent(this, new SubmitUpdateEventArgs(frm.DocumentNumber));
            }
            if (frmParent != null)
            {
              frmParent.Close();
            }
          }
          else
          {
          }
        }
      }));
    }

    /// <summary>
    /// Opens an existing claim/case, staright or using insert clause
    /// This method is called when a claim/case is selected on the treeview.
    /// </summary>
    /// <param name="item">Item to browse</param>
    private void OpenExisting(DataRoomItemInformation item)
    {
      // BeginInvoke only queues the dialog, so CheckURL can return true and cancel the navigation
      // before the dialog appears.
      this.BeginInvoke(new Action(() =>
      {
        // A claim with no supporting documents skips the dialog and sends its summary page, built
        // from the data ID and the default company ID, as an EasyComplete request.
        if (item.SupportingDocuments == null || item.SupportingDocuments.Count() == 0)
        {
          string completeURL = string.Format("{0}/summary.aspx?id={1}&companyid={2}&cxtoformat=true", officeGlobals.GalteniaCTX_WebRoot, item.DataID, officeGlobals.GalteniaCTX_DefaultCompanyID);
          this.EasyCompleteEvent(this, new EasyCompleteEventArgs(completeURL));
        }
        else
        {
          // Each InsertResult maps to one event, and Cancel raises nothing.
          using (frmInsertClause frm = new frmInsertClause(officeGlobals))
          {
            frm.IsDocumentOpen = this.DocumentOpen;
            frm.claimInfo = item;
            frm.DataRoomsList = DataRoomLists;
            frm.attachMode = attachMode;
            frm.ShowDialog();
            if (frm.InsertResult == frmInsertClause.InsertClauseResult.Insert)
            {
              InsertDocumentEventArgs e = new InsertDocumentEventArgs(frm.documentInformation.ConvertDocumentInformation());
              this.InsertDocumentEvent(this, e);
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
            {
              // A questionnaire URL is preferred as the link target. Without one, the link points
              // at the DOCX download page for the document's ID.
              if (frm.documentInformation.QuestionnaireURL != "")
              {
                this.InsertHyperlinkEvent(this, new InsertHyperlinkEventArgs(frm.documentInformation.QuestionnaireURL, frm.documentInformation.ShownText));
              }
              else
              {
                string link = officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + frm.documentInformation.ID.ToString();
                this.InsertHyperlinkEvent(this, new InsertHyperlinkEventArgs(link, frm.documentInformation.ShownText));
              }
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
            {
              this.EasyCompleteEvent(this, new EasyCompleteEventArgs(frm.documentInformation.QuestionnaireURL));
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Edit)
            {
              // Edit and Open raise the same event, with the two boolean flags reversed.
              this.OpenDocumentEvent(this, new OpenDocumentEventArgs(frm.documentInformation.ConvertDocumentInformation(), false, true));
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Open)
            {
              this.OpenDocumentEvent(this, new OpenDocumentEventArgs(frm.documentInformation.ConvertDocumentInformation(), true, false));
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Attach)
            {
              // Attach and AttachPDF differ only in the final flag passed to
              // AttachDocumentEventArgs.
              this.AttachDocumentEvent(this, new AttachDocumentEventArgs(frm.documentInformation.ConvertDocumentInformation(), false));
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.AttachPDF)
            {
              this.AttachDocumentEvent(this, new AttachDocumentEventArgs(frm.documentInformation.ConvertDocumentInformation(), true));
            }
            else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
            {
            }
          }
        }
      }));
    }

    /// <summary>
    /// Navigates the chrome browser to a specified page, with appending of the chromeURLFormat skin
    /// </summary>
    /// <param name="fullURL"></param>
    public void LoadPage(string fullURL)
    {
      // Adds ctxoformat=true once to URLs under the web root. For example, ".../page.aspx?id=5"
      // becomes ".../page.aspx?id=5&ctxoformat=true", and a URL with no query gets
      // "?ctxoformat=true". URLs outside the web root pass through unchanged.
      if (fullURL.Contains(officeGlobals.GalteniaCTX_WebRoot, CompareOptions.IgnoreCase) && !fullURL.Contains("ctxoformat", CompareOptions.IgnoreCase))
        fullURL = fullURL + ((fullURL.Contains("?")) ? "&" : "?") + "ctxoformat=true";
      this.WebBrowserNavigate(fullURL);
    }

    /// <summary>
    /// WebBrowser control is navigating !
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e)
    {
      try
      {
        // The URL is lowercased, so the plain Contains checks in CheckURL (such as "listitemid=")
        // match any casing. The query lookups still work, because ParseQueryString's collection
        // ignores key case.
        string url = e.NewUrl.ToString().ToLower();
        // With noNavigate true, CheckURL neither redirects nor shows the browser, and its result
        // alone decides whether this navigation is cancelled.
        e.Cancel = this.CheckURL(url, true);
        if (e.Cancel)
        {
          // An icon click outside Default mode returns the browser to the page it came from.
          // Setting failedOnce stops LoadFailed from starting its retry after the stopped load.
          if (url.Contains("iconclick=true") && Action != DialogAction.Default)
          {
            loadSuccess = true;
            failedOnce = true;
            chromeBrowser.WebView.StopLoad();
            this.WebBrowserNavigate(e.OldUrl);
          }
          else
          {
            loadSuccess = true;
            chromeBrowser.WebView.StopLoad();
          }
        }
      }
      catch (Exception ex)
      {
        officeGlobals.Logger("Chrome Navigating : " + ex.Message, ex.StackTrace, "TreeView.WebView_BeforeNavigate", false, true, false, OfficeGlobals.ErrorType.CriticalError);
      }
    }

    /// <summary>
    /// WebBrowser control complete loading
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WebView_LoadCompleted(object sender, LoadCompletedEventArgs e)
    {
      // The first completed load hides the progress panel and uncovers the browser beneath it.
      loadSuccess = true;
      failedOnce = false;
      pnlProgress.Visible = false;
      try
      {
        // This URL is not lowercased, so CheckURL's case-sensitive Contains checks compare against
        // the URL's own casing.
        string url = (sender as WebView).Url;
        // Called only for its side effects. The return value is ignored, because the page has
        // already loaded.
        CheckURL(url, false);
      }
      catch (Exception ex)
      {
        officeGlobals.Logger("Chrome Document Loaded : " + ex.Message, ex.StackTrace, "TreeView.WebView_LoadCompleted", false, true, false, OfficeGlobals.ErrorType.CriticalError);
      }
    }

    /// <summary>
    /// Checks the URL incase we need to close the framework or download a document... etc
    /// </summary>
    /// <param name="URL">The Full URL including querystrings</param>
    /// <param name="noNavigate">Set to true if we want to make browser view stay visible</param>
    /// <returns></returns>
    public bool CheckURL(string URL, bool noNavigate)
    {
      // Returns true when the caller should cancel the navigation. This happens for iwl links, for
      // a connection page in Default mode, and for claim selection in the search modes (SearchSave
      // can return false once through stopBrowser). Everything else returns false.
      int CTXODocumentID, DocumentID, ListItemID;
      NameValueCollection querydic;
      int CTXOEwsID;

      //make sure we are visible
      if (!noNavigate && !URL.Contains("login2"))
      {
        this.WebBrowserVisible(true);
      }

      if (URL.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase))
      {
        // iwl links are passed to the operating system. The method returns true, so the browser
        // does not load them too.
        using (Process SysProcess = Process.Start(URL))
        {
        }
        return true;
      }
      // The iwl test comes first, so those links are handed to the system before blank or non-http
      // URLs are rejected.
      if (URL.Equals("about:blank", StringComparison.CurrentCultureIgnoreCase) || String.IsNullOrEmpty(URL)) return false;
      if (!URL.StartsWith("http", StringComparison.CurrentCultureIgnoreCase)) return false;
      //all else fails, lets get out of here

      Uri uri = new Uri(URL); //create a URI so we can pick the Page-Name and Querystring out
      // The page name is compared below with names such as "login2" and "editclaimtabbed", which
      // have no extension.
      string page = ChromeQueryLib.GetFileName(uri);
      ListItemID = 0; DocumentID = 0; CTXODocumentID = 0; CTXOEwsID = 0;
      bool uploadafterprocessed = false, easycompleteredirect = false;

      //if there is querystrings, lets get them out
      querydic = HttpUtility.ParseQueryString(uri.Query);

      //make sure we are always using the ex version of login or documents.
      if (!noNavigate && !URL.Contains("login2"))
      {
        bool changedURL;
        // When ModifyCTXUrl rewrites the URL, the browser is sent to the new one, but the rest of
        // this call still works on the original URL.
        string newURL = ChromeQueryLib.ModifyCTXUrl(officeGlobals, Action, URL, out changedURL);
        if (changedURL)
        {
          this.WebBrowserNavigate(newURL);
        }
      }
      //if is pesonal..
      if (URL.Contains("frompersonal="))
      {
        // A missing or unparsable frompersonal value counts as false.
        easycompleteredirect = querydic["frompersonal"].ToBooleanOrNullToDefault(false);
      }
      //is for specified usage..
      if (URL.Contains("editclaimtabbed.aspx") &&
          URL.Contains("listitemid="))
        UploadingDocumentListItemID =
          ListItemID = querydic["ListItemID"].ToIntOrNullToDefault(0);
      else if (URL.Contains("summary.aspx"))
        UploadingDocumentListItemID =
          ListItemID = querydic["ID"].ToIntOrNullToDefault(0);
      //check if its sent as a query string
      if (querydic["ListItemID"] != null) UploadingDocumentListItemID = ListItemID = querydic["ListItemID"].ToIntOrNullToDefault(0);

      // Each ID stays 0 when its key is absent or its value is not a number.
      if (querydic["DocumentID"] != null) DocumentID = querydic["DocumentID"].ToIntOrNullToDefault(0);
      if (querydic["CTXODocumentID"] != null) CTXODocumentID = querydic["CTXODocumentID"].ToIntOrNullToDefault(0);
      if (querydic["CTXOEwsID"] != null) CTXOEwsID = querydic["CTXOEwsID"].ToIntOrNullToDefault(0);

      if (querydic["uploadafterprocessed"] != null) uploadafterprocessed = querydic["uploadafterprocessed"].ToBooleanOrNullToDefault(false);

      //if is == login2, lets log off
      if (page.Equals("login2", StringComparison.CurrentCultureIgnoreCase) && !noNavigate)
      {
        // A login2 page without a SingleUseGUID is replaced by a one-time login URL that keeps the
        // ReturnURL. With a GUID present, nothing is done and the method returns false.
        if (querydic["SingleUseGUID"] == null)
        {
          string newURL = officeGlobals.GenerateOneTimeLoginURL(querydic["ReturnURL"].ToStringOrNullToEmpty());
          this.WebBrowserNavigate(newURL);
        }
      }
      //if we are in managed mode, we need special looks in TreeView
      else
      {
        //Default TreeView mode
        if (Action == DialogAction.Default)
        {
          //check if its from within a document
          if (page.Equals("editclaimtabbed", StringComparison.CurrentCultureIgnoreCase) &&
              ListItemID > 0 && CTXODocumentID > 0)
          {
            if (frmDownload == null)
            {
              // Invoke runs the download dialog on the control's thread and waits for it to close.
              this.Invoke(new MethodInvoker(delegate
              {
                frmDownload = new frmDownloadAssembly();
                frmDownload.EwsID = CTXODocumentID;
                frmDownload.DocumentID = DocumentID;
                frmDownload.ClaimID = ListItemID;
                frmDownload.StartPosition = FormStartPosition.CenterParent;
                // Preset to Cancel, so closing the dialog without a choice goes down the Cancel
                // path.
                frmDownload.Result = frmDownloadAssembly.DownloadAssemblyResult.Cancel;
                List<int> docs = new List<int>();
                List<int> ewstemplates = new List<int>();
                if (querydic["alldocuments"] != null)
                {
                  // The list is comma-separated. For example, "12,15" becomes [12, 15], and any
                  // entry that is not a number becomes 0.
                  string alldocuments = System.Web.HttpUtility.UrlDecode(querydic["alldocuments"]);
                  docs = alldocuments.Split(',').Select(x => x.ToIntOrNullToDefault(0)).ToList();
                  frmDownload.Documents = docs;
                }
                if (querydic["allewsdocuments"] != null)
                {
                  string allewsdocuments = System.Web.HttpUtility.UrlDecode(querydic["allewsdocuments"]);
                  ewstemplates = allewsdocuments.Split(',').Select(x => x.ToIntOrNullToDefault(0)).ToList();
                  frmDownload.TemplateIDList = ewstemplates;
                }
                // Steps the browser back off the claim page before the download starts.
                WebBrowserGoBack();
                bool single = true;
                // Fewer than two entries, including an absent list, download CTXODocumentID
                // directly without showing the dialog. For example, "12" gives one entry and a
                // single download.
                if (docs.Count() >= 2) single = false;
                if (single)
                {
                  this.DownloadDocumentEvent(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, false, true, ListItemID, true));
                }
                else
                {
                  frmDownload.ShowDialog();
                  // SignatureRoute navigates to ReNavigateUrl only when it is not blank, and only
                  // then clears frmDownload.
                  if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.SignatureRoute)
                  {
                    if (!string.IsNullOrWhiteSpace(frmDownload.ReNavigateUrl))
                    {
                      this.WebBrowserNavigate(frmDownload.ReNavigateUrl);
                      frmDownload = null;
                    }
                    else
                    {
                    }
                  }
                  else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.Preview)
                  {
                    this.DownloadDocumentEvent(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, true, false, ListItemID, false));
                    frmDownload = null;
                  }
                  else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.Open)
                  {
                    this.DownloadDocumentEvent(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, false, true, ListItemID, true));
                  }
                  else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.OpenAll)
                  {
                    // OpenAll passes both the document list and the template list from the query
                    // string.
                    this.DownloadDocumentMultipleEvent(this, new DownloadDocumentMultipleEventArgs(docs, ewstemplates, false, false, ListItemID, true));
                  }
                  else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.Cancel)
                  {
                    // Cancel reloads the URL the view currently reports and clears frmDownload, so
                    // the next claim link can open a new dialog.
                    this.WebBrowserNavigate(chromeBrowser.WebView.Url);
                    frmDownload = null;
                  }
                  else
                  {
                    this.WebBrowserNavigate(chromeBrowser.WebView.Url);
                    frmDownload = null;
                  }
                }
              }));
            }
          }
          //show upload screen
          else if (uploadafterprocessed && !noNavigate)
          {
            // The title and the automate flag are kept in fields, so later upload events reuse
            // them when a URL leaves them out.
            if (querydic["uploadtitle"] != null) UploadingDocumentTitle = querydic["uploadtitle"];
            if (querydic["automateafter"] != null) AutomateAfterUpload = querydic["automateafter"].ToBooleanOrNullToDefault(false);
            // ctxoclose=true only records UploadClose and raises no upload event.
            if (querydic["ctxoclose"] != null && querydic["ctxoclose"].ToBooleanOrNullToDefault(false))
            {
              //document is uploading, close!
              this.BrowserResult = BrowserResult.UploadClose;
            }
            else
            {
              this.UploadDocumentEvent(this, new UploadDocumentEventArgs(UploadingDocumentTitle, UploadingDocumentListItemID, AutomateAfterUpload, AutoTemplateID));
            }
          }
          //connection to client tested and success. Download the Scribe File
          else if (page.Equals("CTXOConnectionPage", StringComparison.CurrentCultureIgnoreCase))
          {
            // The connection page always returns true, so the navigation is cancelled, but a
            // download is raised only when DocumentID is positive.
            if (DocumentID > 0)
            {
              this.DownloadDocumentEvent(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, false, false, ListItemID, true));
            }
            return true;
          }
        }
        else
        {
          //If its from Insert/Save selector
          if (easycompleteredirect)
          {
            // Sends the whole URL as the EasyComplete target.
            this.EasyCompleteEvent(this, new EasyCompleteEventArgs(URL));
          }
          else
          //See if its a claim-listitem
          if (ListItemID != 0)
          {
            // A claim that returns no details falls through to the final return false.
            DataRoomItemInformation item = officeGlobals.GetClaimDetails(ListItemID);
            if (item != null)
            {
              switch (Action)
              {
                case DialogAction.SearchSave:
                  //we are saving, close form and start saving operation
                  this.SavetoExisting(item);
                  if (!stopBrowser)
                  {
                    stopBrowser = true;
                    return false;
                  }
                  return stopBrowser;
                case DialogAction.SearchOpen:
                  //we are opening a document, close form and open browser
                  this.OpenExisting(item);
                  // Returns true so the navigation to the claim is cancelled while the insert
                  // dialog is queued.
                  return true;
              }
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Navigate WebBrowser to new URL
    /// </summary>
    /// <param name="URL"></param>
    public void WebBrowserNavigate(string URL)
    {
      // Only the first navigation into the web root, tracked on the shared officeGlobals, gets
      // ValidateEmail added, and only if the URL does not already contain it.
      if (!officeGlobals.FirstChromeConnectionComplete && URL.ToLower().Contains(officeGlobals.GalteniaCTX_WebRoot.ToLower()))
      {
        officeGlobals.FirstChromeConnectionComplete = true;
        if (!URL.Contains("ValidateEmail="))
        {
          if (URL.Contains("?")) URL = URL + "&ValidateEmail=" + officeGlobals.GalteniaBPM_Email;
          else URL = URL + "?ValidateEmail=" + officeGlobals.GalteniaBPM_Email;
        }
      }
      // Setting Url starts the navigation, which raises BeforeNavigate and so passes through
      // CheckURL.
      chromeBrowser.WebView.Url = URL;
    }

    /// <summary>
    /// Make WebBrowser visible/invisible (We always want it to stay visible...just in cases).
    /// </summary>
    /// <param name="visible"></param>
    public void WebBrowserVisible(bool visible)
    {
      chromeBrowser.Visible = visible;
    }

    /// <summary>
    /// Focus the WebBrowser-ctrl.
    /// </summary>
    public void WebBrowserFocus()
    {
      chromeBrowser.Focus();
    }

    /// <summary>
    /// GoBack in WebBrowser history-stack
    /// </summary>
    public void WebBrowserGoBack()
    {
      chromeBrowser.WebView.GoBack();
    }

    /// <summary>
    /// Navigate by specified folderID
    /// </summary>
    /// <param name="FolderID"></param>
    public void Navigate(int FolderID)
    {
      // Does nothing until a taxonomy is known.
      if (TaxonomyID == 0) return;
      // For example, CompanyID 3 and TaxonomyID 7 give
      // ".../TreeView.aspx?CompanyID=3&TaxonomyID=7&ctxoformat=true". Setting Url directly skips
      // the ValidateEmail step in WebBrowserNavigate.
      string path = officeGlobals.GalteniaCTX_WebRoot + "/TreeView.aspx?CompanyID=" + officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + "&TaxonomyID=" + TaxonomyID.ToString() + "&ctxoformat=true";
      if (FolderID != 0)
      {
        path = path + "&FolderID=" + FolderID.ToString();
        // A folder request always navigates, even to the page already shown.
        chromeBrowser.WebView.Url = path;
      }
      else
      {
        // The prefix test leaves a tree page that is already shown (even with extra parameters) in
        // place, unless the last load failed.
        if (!chromeBrowser.WebView.Url.StartsWith(path) || !loadSuccess)
        {
          chromeBrowser.WebView.Url = path;
        }
      }
    }

    #region Component Designer generated code

    private System.Windows.Forms.Panel pnlProgress;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Only disposes the designer's container. Child controls are disposed by base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlProgress = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // pnlProgress
      // 
      this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlProgress.Location = new System.Drawing.Point(0, 0);
      this.pnlProgress.Name = "pnlProgress";
      this.pnlProgress.Size = new System.Drawing.Size(302, 685);
      this.pnlProgress.TabIndex = 0;
      // 
      // TreeView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlProgress);
      this.Name = "TreeView";
      this.Size = new System.Drawing.Size(302, 685);
      this.Load += new System.EventHandler(this.TreeView_Load);
      this.ResumeLayout(false);
    }

    #endregion EOP

    /// <summary>
    /// ToString returns Text, so a list control shows Text while Value carries the associated data.
    /// </summary>
    public class ComboboxItem
    {
      public string Text { get; set; }
      public object Value { get; set; }

      public override string ToString() => this.Text;
    }
  }
}
