/*
 * Declares local COM-imported copies of the Office Tools ribbon interfaces and their click
 * delegate, so ribbon controls can be typed and handled here. TypeIdentifier lets each copy stand
 * in for the real type with the same identity at run time. RibbonComponent supplies Tag and the
 * layout calls, and RibbonControl adds Enabled and Visible. Buttons, drop-downs, galleries and
 * menus build on RibbonControl, while RibbonFactory creates buttons, menus and drop-down items to
 * add to their lists.
 */
namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Dynamic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("b57e6217-33f2-46bf-9625-c313526de60c")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonButton : RibbonControl, RibbonComponent, IComponent, IDisposable
    {
        event RibbonControlEventHandler Click;
        string Label { get;
        set; }

        string OfficeImageId { get;
        set; }

        string ScreenTip { get;
        set; }

        string SuperTip { get;
        set; }

    }

    [Guid("09b06894-74de-44ff-9d48-9661ae639f41")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonComponent : IComponent, IDisposable
    {
        object Tag { get;
        set; }

        void PerformLayout();
        void ResumeLayout();
    }

    [Guid("19509b89-9091-4063-a495-f688299c8c3a")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonControl : RibbonComponent, IComponent, IDisposable
    {
        bool Enabled { get;
        set; }

        bool Visible { get;
        set; }

    }

    /// <summary>
    /// A delegate carries no Guid, so it is matched to the real handler type by the scope GUID and
    /// full type name given here.
    /// </summary>
    [TypeIdentifier("E7BFE8E2-64C8-468F-8C69-6DF607A67FE5", "Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler")]
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    [Guid("dbee9dd2-d9b1-4d37-bb31-099fd6d64a68")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonDropDown : RibbonControl, RibbonComponent, IComponent, IDisposable
    {
        string Label { get;
        set; }

        /// <summary>
        /// The list is get-only, so entries are added or removed on the returned list rather than
        /// by replacing it.
        /// </summary>
        IList<RibbonDropDownItem> Items { get;
        }

        RibbonDropDownItem SelectedItem { get;
        set; }

        string SuperTip { get;
        set; }

    }

    [Guid("e715f92b-e5a0-434e-b8d2-9c43f4a6c0c2")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonDropDownItem
    {
        /// <summary>
        /// Drop-down items extend neither RibbonComponent nor RibbonControl, so an item has no
        /// Enabled, Visible or Dispose of its own.
        /// </summary>
        string Label { get;
        set; }

        object Tag { get;
        set; }

    }

    [Guid("1012BDD2-303F-4464-A64B-3026BD91C31E")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public partial interface RibbonFactory
    {
        /// <summary>
        /// Unlike the other interfaces here, this one is IUnknown-based, so calls go through the
        /// vtable rather than IDispatch. It creates buttons, menus and drop-down items, but not
        /// drop-downs or galleries.
        /// </summary>
        RibbonButton CreateRibbonButton();
        RibbonDropDownItem CreateRibbonDropDownItem();
        RibbonMenu CreateRibbonMenu();
    }

    [Guid("c1cff037-81e7-44a0-8f9d-150237dfd312")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonGallery : RibbonControl, RibbonComponent, IComponent, IDisposable
    {
        IList<RibbonDropDownItem> Items { get;
        }

        string Label { get;
        set; }

        string SuperTip { get;
        set; }

    }

    [TypeIdentifier()]
    [Guid("5d8ffee9-0105-497d-af15-6dcc5cc78310")]
    [ComImport()]
    public partial interface RibbonGroup : RibbonComponent, IComponent, IDisposable
    {
        string Label { get;
        set; }

        /// <summary>
        /// Groups and tabs derive from RibbonComponent rather than RibbonControl, so they declare
        /// Visible themselves and have no Enabled.
        /// </summary>
        bool Visible { get;
        set; }

    }

    [Guid("59dc7f42-aca2-484a-9622-1ee34a6cfd7d")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonMenu : RibbonControl, RibbonComponent, IComponent, IDisposable
    {
        /// <summary>
        /// Entries are typed as RibbonControl, so a menu can hold buttons or nested menus, unlike
        /// the item lists of drop-downs and galleries.
        /// </summary>
        IList<RibbonControl> Items { get;
        }

        bool Dynamic { get;
        set; }

        string Label { get;
        set; }

        string OfficeImageId { get;
        set; }

        string ScreenTip { get;
        set; }

        string SuperTip { get;
        set; }

        string Title { get;
        set; }

    }

    [Guid("b2c81178-b119-41af-b358-46460ae005d9")]
    [TypeIdentifier()]
    [ComImport()]
    public partial interface RibbonTab : RibbonComponent, IComponent, IDisposable
    {
        string Label { get;
        set; }

        bool Visible { get;
        set; }

    }
}
