/*
 * Holds the add-in's process-wide static references. The add-in instance and the Outlook factory
 * can each be assigned only once, and a second assignment throws NotSupportedException. The ribbon
 * and form region collections are built on first read: Ribbons from the factory's ribbon factory
 * and FormRegions from the add-in's form regions. Factory and ThisAddIn must therefore be set
 * before those getters are first read, or the getters fail with a NullReferenceException. The form
 * region collection also offers per-window lookups that cast the result to
 * WindowFormRegionCollection.
 */
namespace ZenveVan
{
    using System;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Outlook;
    using System.Collections.Generic;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using Office = Microsoft.Office.Core;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class Globals
    {
        
        /// <summary>
        /// Write-once through Factory; the Ribbons getter dereferences it directly.
        /// </summary>
        private static Microsoft.Office.Tools.Outlook.Factory _factory;

        /// <summary>
        /// Cached on the first read of Ribbons and never cleared, so every caller shares the same
        /// instance.
        /// </summary>
        private static ThisRibbonCollection _ThisRibbonCollection;
        private static ThisFormRegionCollection _ThisFormRegionCollection;

        /// <summary>
        /// Private so Globals is used only through its static members.
        /// </summary>
        private Globals()
        {
        }
        
        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }

            // Write-once: the first non-null value sticks, and any later set throws, even when the
            // same value is assigned again.
            set
            {
                if ((_ThisAddIn == null))
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get
            {
                return _factory;
            }

            // Same write-once rule as ThisAddIn.
            set
            {
                if ((_factory == null))
                {
                    _factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if ((_ThisRibbonCollection == null))
                {
                    // Lazy creation; a null _factory at this point throws instead of producing a
                    // collection.
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }

                return _ThisRibbonCollection;
            }
        }

        internal static ThisFormRegionCollection FormRegions
        {
            get
            {
                if ((_ThisFormRegionCollection == null))
                {
                    // Built from the add-in's form regions at first read, so regions that appear
                    // later are not picked up by this cached instance.
                    _ThisFormRegionCollection = new ThisFormRegionCollection(Globals.ThisAddIn.GetFormRegions());
                }

                return _ThisFormRegionCollection;
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ThisFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {

        public ThisFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }

        /// <summary>
        /// Looks up the regions shown in one Explorer window on each access; nothing is cached.
        /// </summary>
        internal WindowFormRegionCollection this[Outlook.Explorer explorer]
        {
            get
            {
                return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(explorer, typeof(WindowFormRegionCollection))));
            }
        }

        /// <summary>
        /// Same per-window lookup as the Explorer indexer, for an Inspector window.
        /// </summary>
        internal WindowFormRegionCollection this[Outlook.Inspector inspector]
        {
            get
            {
                return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(inspector, typeof(WindowFormRegionCollection))));
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class WindowFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {

        /// <summary>
        /// Only a typed wrapper, passed as the requested type to GetFormRegions so callers get a
        /// WindowFormRegionCollection.
        /// </summary>
        public WindowFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }
    }
}
