// Stand-in for: the Visual Studio Tools for Office ribbon (Microsoft.Office.Tools.Ribbon): the members the suite uses
// beyond the first commit's own declarations (003_SydeNia/src/Microsoft/Office/Tools/Ribbon/RibbonX.cs), RibbonBase,
// RibbonCollectionBase, the event args, and a RibbonFactory whose controls work in memory. The host raises a
// control's Click / SelectionChanged / ItemsLoading and a ribbon's Load with the Perform* methods.
namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;

    /// <summary>
    /// Interfaces and in-memory controls for an add-in's ribbon. RibbonFactoryImpl builds the
    /// controls, and each RibbonBase made with that factory registers itself so
    /// RibbonCollectionBase.GetRibbon can find it by type. A host drives the ribbon through the
    /// Perform methods: PerformLoad first runs PerformLayout, which walks tabs, groups and menus to
    /// set each component's Ribbon and Parent, and then raises Load with a RibbonUIImpl. A
    /// control's Click or SelectionChanged handler receives the control itself in
    /// RibbonControlEventArgsImpl.
    /// </summary>
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public enum RibbonPositionType
    {
        Default,
        BeforeOfficeId,
        AfterOfficeId
    }

    /// <summary>What the ribbon passes to a control's Click or SelectionChanged handler.</summary>
    [ComImport, Guid("d8feb7d6-0297-4ebf-b3ad-1baae15d34f2")]
    public interface RibbonControlEventArgs
    {
        RibbonControl Control { get; }
    }

    /// <summary>What the ribbon passes to a ribbon's Load handler.</summary>
    [ComImport, Guid("aaaa4256-98f3-4224-a3c7-15d8a46a9397")]
    public interface RibbonUIEventArgs
    {
        IRibbonUI RibbonUI { get; }
    }

    [ComImport, Guid("ebdfbab0-1faf-4be7-bee4-5a29c2e6f3f3")]
    public interface IRibbonExtension
    {
        string RibbonType { get; set; }
    }

    [ComImport, Guid("c115d927-2f05-4b81-b3df-770fb35b486d")]
    public interface RibbonControlId
    {
        RibbonControlIdType ControlIdType { get; set; }
        string OfficeId { get; set; }
    }

    [ComImport, Guid("b40b9c28-14c5-49a7-88f1-9fc70f625257")]
    public interface RibbonPosition
    {
        RibbonPositionType PositionType { get; }
        string OfficeId { get; }
        RibbonPosition BeforeOfficeId(string officeId);
        RibbonPosition AfterOfficeId(string officeId);
    }

    public partial interface RibbonComponent
    {
        string Name { get; set; }
        RibbonBase Ribbon { get; }
        RibbonComponent Parent { get; }
        void SuspendLayout();
        void ResumeLayout(bool performLayout);
    }

    public partial interface RibbonControl
    {
        string Id { get; }
    }

    public partial interface RibbonButton
    {
        Image Image { get; set; }
        bool ShowImage { get; set; }
        bool ShowLabel { get; set; }
        RibbonControlSize ControlSize { get; set; }
    }

    public partial interface RibbonMenu
    {
        event RibbonControlEventHandler ItemsLoading;
        Image Image { get; set; }
        bool ShowImage { get; set; }
        RibbonControlSize ControlSize { get; set; }
    }

    public partial interface RibbonGallery
    {
        event RibbonControlEventHandler Click;
        event RibbonControlEventHandler ItemsLoading;
        RibbonDropDownItem SelectedItem { get; set; }
        int SelectedItemIndex { get; set; }
        int ColumnCount { get; set; }
        int RowCount { get; set; }
        bool Dynamic { get; set; }
        string ScreenTip { get; set; }
        string OfficeImageId { get; set; }
        Image Image { get; set; }
        bool ShowImage { get; set; }
        bool ShowItemLabel { get; set; }
        bool ShowItemImage { get; set; }
        RibbonControlSize ControlSize { get; set; }
        IList<RibbonControl> Buttons { get; }
    }

    public partial interface RibbonDropDown
    {
        event RibbonControlEventHandler SelectionChanged;
        event RibbonControlEventHandler ItemsLoading;
        int SelectedItemIndex { get; set; }
        string ScreenTip { get; set; }
        bool ShowLabel { get; set; }
    }

    public partial interface RibbonDropDownItem
    {
        string ScreenTip { get; set; }
        string SuperTip { get; set; }
        string OfficeImageId { get; set; }
        Image Image { get; set; }
    }

    public partial interface RibbonGroup
    {
        IList<RibbonControl> Items { get; }
        RibbonPosition Position { get; set; }
    }

    public partial interface RibbonTab
    {
        IList<RibbonGroup> Groups { get; }
        RibbonControlId ControlId { get; }
        RibbonPosition Position { get; set; }
    }

    [ComImport, Guid("246ea1e3-074d-4430-8857-a2693eddf9ef")]
    public interface RibbonSplitButton : RibbonControl, RibbonComponent, IComponent, IDisposable
    {
        event RibbonControlEventHandler Click;
        IList<RibbonControl> Items { get; }
        string Label { get; set; }
        string OfficeImageId { get; set; }
        string ScreenTip { get; set; }
        string SuperTip { get; set; }
        Image Image { get; set; }
        bool ShowImage { get; set; }
        RibbonControlSize ControlSize { get; set; }
    }

    public partial interface RibbonFactory
    {
        RibbonGallery CreateRibbonGallery();
        RibbonGroup CreateRibbonGroup();
        RibbonTab CreateRibbonTab();
        RibbonDropDown CreateRibbonDropDown();
        RibbonSplitButton CreateRibbonSplitButton();
        RibbonPosition RibbonPosition { get; }
    }

    /// <summary>The ribbon as a host shows it; the suite only receives it in RibbonUIEventArgs.</summary>
    [ComImport, Guid("2e1255b5-fb18-4734-8316-38cbffeda30e")]
    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string controlId);
    }

    public class RibbonControlEventArgsImpl : EventArgs, RibbonControlEventArgs
    {
        public RibbonControlEventArgsImpl(RibbonControl control) { Control = control; }
        public RibbonControl Control { get; private set; }
    }

    public class RibbonUIEventArgsImpl : EventArgs, RibbonUIEventArgs
    {
        public RibbonUIEventArgsImpl(IRibbonUI ribbonUI) { RibbonUI = ribbonUI; }
        public IRibbonUI RibbonUI { get; private set; }
    }

    public class RibbonUIImpl : IRibbonUI
    {
        public int InvalidateCount { get; private set; }
        /// <summary>
        /// Unlike Office, where Invalidate makes the ribbon query every control's callbacks again,
        /// this stub refreshes nothing and only adds one to InvalidateCount.
        /// </summary>
        public void Invalidate() { InvalidateCount++; }
        /// <summary>
        /// The controlId argument is ignored in this stub: each call adds one to the same
        /// InvalidateCount, whereas Office refreshes only the named control.
        /// </summary>
        public void InvalidateControl(string controlId) { InvalidateCount++; }
    }

    public class RibbonControlIdImpl : RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
        public string OfficeId { get; set; }
    }

    public class RibbonPositionImpl : RibbonPosition
    {
        public RibbonPositionImpl() { }
        public RibbonPositionImpl(RibbonPositionType type, string officeId) { PositionType = type; OfficeId = officeId; }
        public RibbonPositionType PositionType { get; private set; }
        public string OfficeId { get; private set; }
        public RibbonPosition BeforeOfficeId(string officeId) { return new RibbonPositionImpl(RibbonPositionType.BeforeOfficeId, officeId); }
        public RibbonPosition AfterOfficeId(string officeId) { return new RibbonPositionImpl(RibbonPositionType.AfterOfficeId, officeId); }
    }

    /// <summary>Common part of every stand-in ribbon component: name, tag, layout nesting and disposal.</summary>
    public abstract class RibbonComponentImpl : Component, RibbonComponent
    {
        protected RibbonComponentImpl(RibbonFactoryImpl factory) { Factory = factory; }
        public RibbonFactoryImpl Factory { get; private set; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public RibbonBase Ribbon { get; internal set; }
        public RibbonComponent Parent { get; internal set; }
        public int LayoutSuspendCount { get; private set; }
        public void SuspendLayout() { LayoutSuspendCount++; }
        public void ResumeLayout() { ResumeLayout(true); }
        public void ResumeLayout(bool performLayout) { if (LayoutSuspendCount > 0) LayoutSuspendCount--; if (performLayout) PerformLayout(); }
        public void PerformLayout() { }
        public override string ToString() { return Name ?? GetType().Name; }
    }

    public abstract class RibbonControlImpl : RibbonComponentImpl, RibbonControl
    {
        private static int nextId;
        protected RibbonControlImpl(RibbonFactoryImpl factory) : base(factory) { Enabled = true; Visible = true; Id = "stand_in_" + (++nextId); }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public string Id { get; private set; }
        protected void Raise(RibbonControlEventHandler handler)
        {
            if (handler != null) handler(this, new RibbonControlEventArgsImpl(this));
        }
    }

    public class RibbonButtonImpl : RibbonControlImpl, RibbonButton
    {
        public RibbonButtonImpl(RibbonFactoryImpl factory) : base(factory) { ShowLabel = true; }
        public event RibbonControlEventHandler Click;
        public string Label { get; set; }
        public string OfficeImageId { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowLabel { get; set; }
        public RibbonControlSize ControlSize { get; set; }
        /// <summary>What the ribbon does when the user clicks the button.</summary>
        public void PerformClick() { if (Enabled) Raise(Click); }
    }

    public class RibbonMenuImpl : RibbonControlImpl, RibbonMenu
    {
        public RibbonMenuImpl(RibbonFactoryImpl factory) : base(factory) { Items = new List<RibbonControl>(); }
        public event RibbonControlEventHandler ItemsLoading;
        public IList<RibbonControl> Items { get; private set; }
        public bool Dynamic { get; set; }
        public string Label { get; set; }
        public string OfficeImageId { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public string Title { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public RibbonControlSize ControlSize { get; set; }
        /// <summary>What the ribbon does when the user opens the menu.</summary>
        public void PerformItemsLoading() { Raise(ItemsLoading); }
    }

    public class RibbonSplitButtonImpl : RibbonControlImpl, RibbonSplitButton
    {
        public RibbonSplitButtonImpl(RibbonFactoryImpl factory) : base(factory) { Items = new List<RibbonControl>(); }
        public event RibbonControlEventHandler Click;
        public IList<RibbonControl> Items { get; private set; }
        public string Label { get; set; }
        public string OfficeImageId { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public RibbonControlSize ControlSize { get; set; }
        public void PerformClick() { if (Enabled) Raise(Click); }
    }

    public class RibbonGalleryImpl : RibbonControlImpl, RibbonGallery
    {
        public RibbonGalleryImpl(RibbonFactoryImpl factory) : base(factory) { Items = new List<RibbonDropDownItem>(); Buttons = new List<RibbonControl>(); ShowItemLabel = true; }
        public event RibbonControlEventHandler Click;
        public event RibbonControlEventHandler ItemsLoading;
        public IList<RibbonDropDownItem> Items { get; private set; }
        public IList<RibbonControl> Buttons { get; private set; }
        public string Label { get; set; }
        public string SuperTip { get; set; }
        public string ScreenTip { get; set; }
        public string OfficeImageId { get; set; }
        public RibbonDropDownItem SelectedItem { get; set; }
        public int SelectedItemIndex
        {
            get { return SelectedItem == null ? -1 : Items.IndexOf(SelectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool Dynamic { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowItemLabel { get; set; }
        public bool ShowItemImage { get; set; }
        public RibbonControlSize ControlSize { get; set; }
        /// <summary>What the ribbon does when the user picks item <paramref name="index"/>: it selects it, then raises Click.</summary>
        public void PerformClick(int index) { SelectedItemIndex = index; if (Enabled) Raise(Click); }
        public void PerformItemsLoading() { Raise(ItemsLoading); }
    }

    public class RibbonDropDownImpl : RibbonControlImpl, RibbonDropDown
    {
        public RibbonDropDownImpl(RibbonFactoryImpl factory) : base(factory) { Items = new List<RibbonDropDownItem>(); ShowLabel = true; }
        public event RibbonControlEventHandler SelectionChanged;
        public event RibbonControlEventHandler ItemsLoading;
        public string Label { get; set; }
        public IList<RibbonDropDownItem> Items { get; private set; }
        private RibbonDropDownItem selectedItem;
        public RibbonDropDownItem SelectedItem
        {
            get { return selectedItem ?? (Items.Count > 0 ? Items[0] : null); }
            set { selectedItem = value; }
        }
        public int SelectedItemIndex
        {
            get { return SelectedItem == null ? -1 : Items.IndexOf(SelectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        }
        public string SuperTip { get; set; }
        public string ScreenTip { get; set; }
        public bool ShowLabel { get; set; }
        /// <summary>What the ribbon does when the user picks item <paramref name="index"/>.</summary>
        public void PerformSelectionChanged(int index) { SelectedItemIndex = index; if (Enabled) Raise(SelectionChanged); }
        public void PerformItemsLoading() { Raise(ItemsLoading); }
    }

    public class RibbonDropDownItemImpl : RibbonDropDownItem
    {
        public string Label { get; set; }
        public object Tag { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public string OfficeImageId { get; set; }
        public Image Image { get; set; }
        public override string ToString() { return Label ?? ""; }
    }

    public class RibbonGroupImpl : RibbonComponentImpl, RibbonGroup
    {
        public RibbonGroupImpl(RibbonFactoryImpl factory) : base(factory) { Items = new List<RibbonControl>(); Visible = true; Position = new RibbonPositionImpl(); }
        public string Label { get; set; }
        public bool Visible { get; set; }
        public IList<RibbonControl> Items { get; private set; }
        public RibbonPosition Position { get; set; }
    }

    public class RibbonTabImpl : RibbonComponentImpl, RibbonTab
    {
        public RibbonTabImpl(RibbonFactoryImpl factory) : base(factory)
        {
            Groups = new List<RibbonGroup>();
            Visible = true;
            ControlId = new RibbonControlIdImpl { ControlIdType = RibbonControlIdType.Custom };
            Position = new RibbonPositionImpl();
        }
        public string Label { get; set; }
        public bool Visible { get; set; }
        public IList<RibbonGroup> Groups { get; private set; }
        public RibbonControlId ControlId { get; private set; }
        public RibbonPosition Position { get; set; }
    }

    /// <summary>
    /// Creates the stand-in controls and keeps the ribbons made with it, so RibbonCollectionBase.GetRibbon finds them.
    /// </summary>
    public class RibbonFactoryImpl : RibbonFactory
    {
        private readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        public IList<RibbonBase> Ribbons { get { return ribbons; } }

        internal void Register(RibbonBase ribbon) { if (!ribbons.Contains(ribbon)) ribbons.Add(ribbon); }

        public RibbonButton CreateRibbonButton() { return new RibbonButtonImpl(this); }
        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItemImpl(); }
        public RibbonMenu CreateRibbonMenu() { return new RibbonMenuImpl(this); }
        public RibbonGallery CreateRibbonGallery() { return new RibbonGalleryImpl(this); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroupImpl(this); }
        public RibbonTab CreateRibbonTab() { return new RibbonTabImpl(this); }
        public RibbonDropDown CreateRibbonDropDown() { return new RibbonDropDownImpl(this); }
        public RibbonSplitButton CreateRibbonSplitButton() { return new RibbonSplitButtonImpl(this); }
        public RibbonPosition RibbonPosition { get { return new RibbonPositionImpl(); } }
    }

    /// <summary>Base of an add-in's ribbon class; its designer code builds the tabs with Factory.</summary>
    public abstract class RibbonBase : Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            Tabs = new List<RibbonTab>();
            var impl = factory as RibbonFactoryImpl;
            if (impl != null) impl.Register(this);
        }

        public event RibbonUIEventHandler Load;
        public event EventHandler Close;

        public RibbonFactory Factory { get; private set; }
        public IList<RibbonTab> Tabs { get; private set; }
        public string RibbonType { get; set; }
        public string Name { get; set; }
        public IRibbonUI RibbonUI { get; private set; }
        public object Context { get; set; }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { if (performLayout) PerformLayout(); }
        public void PerformLayout()
        {
            // Controls learn which ribbon they belong to, as the host's layout pass does.
            foreach (var tab in Tabs) Attach(tab, null);
        }

        private void Attach(RibbonComponent component, RibbonComponent parent)
        {
            var c = component as RibbonComponentImpl;
            if (c != null) { c.Ribbon = this; if (parent != null) c.Parent = parent; }
            var tab = component as RibbonTab;
            if (tab != null) foreach (var g in tab.Groups) Attach(g, tab);
            var group = component as RibbonGroup;
            if (group != null) foreach (var i in group.Items) Attach(i, group);
            var menu = component as RibbonMenu;
            if (menu != null) foreach (var i in menu.Items) Attach(i, menu);
        }

        /// <summary>What the host does when it first shows the ribbon: it raises Load.</summary>
        public void PerformLoad()
        {
            PerformLayout();
            RibbonUI = RibbonUI ?? new RibbonUIImpl();
            if (Load != null) Load(this, new RibbonUIEventArgsImpl(RibbonUI));
        }

        public void PerformClose() { if (Close != null) Close(this, EventArgs.Empty); }

        /// <summary>Every control on the ribbon's tabs, groups and menus, for a host to find one by name.</summary>
        public IEnumerable<RibbonComponent> AllComponents()
        {
            foreach (var tab in Tabs)
            {
                yield return tab;
                foreach (var g in tab.Groups)
                {
                    yield return g;
                    foreach (var c in Flatten(g.Items)) yield return c;
                }
            }
        }

        private static IEnumerable<RibbonComponent> Flatten(IEnumerable<RibbonControl> items)
        {
            foreach (var i in items)
            {
                yield return i;
                var m = i as RibbonMenu;
                if (m != null) foreach (var c in Flatten(m.Items)) yield return c;
            }
        }
    }

    /// <summary>Base of the generated ThisRibbonCollection: gives each ribbon of the add-in by type.</summary>
    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            var impl = factory as RibbonFactoryImpl;
            if (impl == null) return null;
            return impl.Ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
