/*
 * Connects the add-in to Word. InternalStartup subscribes the add-in's handlers to Startup,
 * Shutdown and Word's document and window events. It attaches the content control delete handler
 * to each open document and to later ones through HookContentControlDelete. Globals keeps the
 * add-in, the application factory and a lazily built ribbon collection in static fields. Ribbons
 * needs Factory to be set first, and setting Factory again discards the cached collection. The
 * user32 and gdi32 imports read the screen's pixels per inch.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using Document = Microsoft.Office.Interop.Word.Document;

namespace TorteDex
{
    // The add-in's generated part (ThisAddIn.Designer.cs and InternalStartup): the host item and collections that
    // ThisAddIn.cs reads, the event wiring, and the screen DPI calls.
    public sealed partial class ThisAddIn
    {
        /// <summary>
        /// Word's application object. InternalStartup dereferences it to subscribe to events, so it
        /// has to be set before InternalStartup runs.
        /// </summary>
        internal Microsoft.Office.Interop.Word.Application Application;
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        internal Microsoft.Office.Tools.SmartTagCollection VstoSmartTags;
        private System.Windows.Threading.Dispatcher _dispatcher;
        private AddinUtilities api;
        internal frmFieldChooser ofrmAddField;

        /// <summary>
        /// GetDeviceCaps indices for logical pixels per inch, horizontally and vertically. At 100%
        /// display scaling both return 96, and at 150% both return 144.
        /// </summary>
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        /// <summary>
        /// With IntPtr.Zero as hWnd this returns the device context of the whole screen. Every
        /// handle it gives must go back through ReleaseDC.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Returns the device capability selected by nIndex, such as LOGPIXELSX, for the given
        /// device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            // Startup and Shutdown are the add-in's own lifetime events. The lines that follow
            // subscribe to Word's application events.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
            this.Application.DocumentBeforeClose += new ApplicationEvents4_DocumentBeforeCloseEventHandler(ThisAddIn_DocumentBeforeClose);
            ((ApplicationEvents4_Event)this.Application).NewDocument += new ApplicationEvents4_NewDocumentEventHandler(ThisAddIn_NewDocument);
            this.Application.WindowActivate += new ApplicationEvents4_WindowActivateEventHandler(ThisAddIn_WindowActivate);

            // The content control delete handler listens on each document: those open now and those opened or created later.
            this.Application.DocumentOpen += new ApplicationEvents4_DocumentOpenEventHandler(HookContentControlDelete);
            ((ApplicationEvents4_Event)this.Application).NewDocument += new ApplicationEvents4_NewDocumentEventHandler(HookContentControlDelete);
            // Documents that are already open when the add-in starts raise no DocumentOpen or
            // NewDocument, so they are hooked directly here. NewDocument therefore carries two
            // handlers: ThisAddIn_NewDocument and HookContentControlDelete.
            foreach (Document doc in this.Application.Documents)
            {
                HookContentControlDelete(doc);
            }
        }

        /// <summary>
        /// The add-in's ribbons, created once Globals.Factory is set.
        /// </summary>
        protected override Microsoft.Office.Tools.Ribbon.IRibbonExtension[] CreateRibbonObjects()
        {
            // Creates a single ribbon, wordRibbon, in a new array each time the Office runtime
            // asks.
            return new Microsoft.Office.Tools.Ribbon.IRibbonExtension[] { new wordRibbon() };
        }

        private void HookContentControlDelete(Document Doc)
        {
            // Removing the handler before adding it keeps exactly one subscription per document.
            // If a document is hooked twice, for example once at startup and once by an event, the
            // removal drops the first copy, so ContentControlDelete still runs only once per
            // deleted control. Removing a handler that was never added does nothing.
            Doc.ContentControlBeforeDelete -= new DocumentEvents2_ContentControlBeforeDeleteEventHandler(ContentControlDelete);
            Doc.ContentControlBeforeDelete += new DocumentEvents2_ContentControlBeforeDeleteEventHandler(ContentControlDelete);
        }

        #endregion
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class Globals
    {
        /// <summary>
        /// The private constructor prevents instances; every member is static.
        /// </summary>
        private Globals()
        {
        }

        private static ThisAddIn _ThisAddIn;

        private static global::Microsoft.Office.Tools.Word.ApplicationFactory _factory;

        private static ThisRibbonCollection _ThisRibbonCollection;

        internal static ThisAddIn ThisAddIn
        {
            get { return _ThisAddIn; }
            set { _ThisAddIn = value; }
        }

        internal static global::Microsoft.Office.Tools.Word.ApplicationFactory Factory
        {
            get { return _factory; }
            // Clearing the cached collection makes the next read of Ribbons rebuild it from the
            // new factory.
            set { _factory = value; _ThisRibbonCollection = null; }
        }

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                // Builds the collection on first read from _factory.GetRibbonFactory(), so Factory
                // must be set before this runs. Later reads return the same instance until Factory
                // is set again.
                if ((_ThisRibbonCollection == null))
                {
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
