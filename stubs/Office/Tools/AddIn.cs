// Stand-in for: the Visual Studio Tools for Office runtime (Microsoft.Office.Tools: AddInBase, Factory, custom task
// panes, smart tags; Microsoft.VisualStudio.Tools.Applications.Runtime). A host program creates the add-in with its
// generated constructor and drives the life cycle through IEntryPoint, as Office's loader does.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    using System;

    /// <summary>Marks the add-in class the loader starts.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int order) { Order = order; }
        public int Order { get; private set; }
    }

    /// <summary>The calls a host makes on an add-in, in this order: Initialize, InitializeDataBindings,
    /// CreateRibbonObjects, FinishInitialization, and OnShutdown when it unloads.</summary>
    public interface IEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        Microsoft.Office.Tools.Ribbon.IRibbonExtension[] CreateRibbonObjects();
        void FinishInitialization();
        object RequestComAddInAutomationService();
        void OnShutdown();
    }
}

namespace Microsoft.Office.Tools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    /// <summary>Gives a host item (the Office Application object) by type and cookie.</summary>
    public interface IHostItemProvider
    {
        object GetHostObject(Type primaryType, string primaryCookie);
    }

    /// <summary>The cached-data service the generated code consults; the stand-in caches nothing.</summary>
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    public interface Factory
    {
        RibbonFactory GetRibbonFactory();
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
        SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
    }

    /// <summary>The stand-in factory shared by every host application.</summary>
    public class FactoryImpl : Factory
    {
        private readonly RibbonFactoryImpl ribbonFactory = new RibbonFactoryImpl();
        public RibbonFactory GetRibbonFactory() { return ribbonFactory; }
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent)
        {
            return new CustomTaskPaneCollection(containerComponent as AddInBase);
        }
        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent)
        {
            return new SmartTagCollection();
        }
    }

    public class CustomTaskPane : IDisposable
    {
        private bool visible;
        private int width = 200;
        private int height = 200;

        public CustomTaskPane(UserControl control, string title, object window)
        {
            Control = control;
            Title = title;
            Window = window;
            // The pane's window holds the control from the start, so the control and its children get their handles.
            if (control != null) { var pane = new System.Windows.Forms.Control(); pane.Controls.Add(control); pane.CreateControl(); }
        }

        public event EventHandler VisibleChanged;
        public event EventHandler DockPositionChanged;

        public UserControl Control { get; private set; }
        public string Title { get; private set; }
        public object Window { get; private set; }
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (Control != null) Control.Visible = value;
                if (VisibleChanged != null) VisibleChanged(this, EventArgs.Empty);
            }
        }
        public int Width { get { return width; } set { width = value; if (Control != null) Control.Width = value; } }
        public int Height { get { return height; } set { height = value; if (Control != null) Control.Height = value; } }
        public Microsoft.Office.Core.MsoCTPDockPosition DockPosition { get; set; }
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (Control != null && !Control.IsDisposed) Control.Dispose();
        }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IDisposable, ISupportInitialize
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();
        private readonly AddInBase addIn;

        public CustomTaskPaneCollection(AddInBase addIn) { this.addIn = addIn; }

        public int Count { get { return panes.Count; } }
        public CustomTaskPane this[int index] { get { return panes[index]; } }

        /// <summary>A pane added without a window belongs to the host's active window.</summary>
        public CustomTaskPane Add(UserControl control, string title) { return Add(control, title, addIn == null ? null : addIn.ActiveWindow()); }

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var pane = new CustomTaskPane(control, title, window);
            panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            if (!panes.Remove(customTaskPane)) return false;
            customTaskPane.Dispose();
            return true;
        }

        public void RemoveAt(int index) { Remove(panes[index]); }

        public void BeginInit() { }
        public void EndInit() { }

        public void Dispose()
        {
            foreach (var p in panes.ToList()) p.Dispose();
            panes.Clear();
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() { return panes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return panes.GetEnumerator(); }
    }

    /// <summary>Smart tags are not used by the suite beyond the generated code creating the collection.</summary>
    public class SmartTagCollection : IDisposable, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    public class ControlNameAlreadyExistsException : ArgumentException
    {
        public ControlNameAlreadyExistsException() { }
        public ControlNameAlreadyExistsException(string message) : base(message) { }
    }

    /// <summary>
    /// Base of an add-in's ThisAddIn. The host passes a service provider that answers GetService(type) with the
    /// host application object (or an IHostItemProvider), then calls the IEntryPoint members.
    /// </summary>
    public abstract class AddInBase : Component, IEntryPoint, ISupportInitialize
    {
        private readonly IServiceProvider serviceProvider;
        private object host;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            ItemFactory = factory;
            this.serviceProvider = serviceProvider;
            PrimaryCookie = primaryCookie;
            Identifier = identifier;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public Factory ItemFactory { get; private set; }
        public string PrimaryCookie { get; private set; }
        public string Identifier { get; private set; }
        public bool IsStarted { get; private set; }

        /// <summary>The cached-data service; null when the host offers none, as here.</summary>
        protected ICachedDataProvider DataHost
        {
            get { return serviceProvider == null ? null : serviceProvider.GetService(typeof(ICachedDataProvider)) as ICachedDataProvider; }
        }

        protected T GetHostItem<T>(Type primaryType, string primaryCookie)
        {
            if (serviceProvider == null) return default(T);
            var provider = serviceProvider.GetService(typeof(IHostItemProvider)) as IHostItemProvider;
            object item = provider != null ? provider.GetHostObject(primaryType, primaryCookie) : serviceProvider.GetService(primaryType);
            host = item;
            return (T)item;
        }

        /// <summary>The host application's ActiveWindow; null when it has none or no window is open.</summary>
        internal object ActiveWindow()
        {
            var property = host == null ? null : host.GetType().GetProperty("ActiveWindow");
            try { return property == null ? null : property.GetValue(host, null); }
            catch { return null; }
        }

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual object RequestComAddInAutomationService() { return null; }
        protected virtual object RequestService(Guid serviceGuid) { return null; }

        /// <summary>Default: one instance of every concrete RibbonBase class with a parameterless constructor in the add-in's assembly.</summary>
        protected virtual IRibbonExtension[] CreateRibbonObjects()
        {
            return GetType().Assembly.GetTypes()
                .Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (IRibbonExtension)Activator.CreateInstance(t))
                .ToArray();
        }

        protected virtual void OnStartup()
        {
            IsStarted = true;
            if (Startup != null) Startup(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            if (Shutdown != null) Shutdown(this, EventArgs.Empty);
            IsStarted = false;
        }

        public void BeginInit() { }
        public void EndInit() { }

        void IEntryPoint.Initialize() { Initialize(); }
        void IEntryPoint.InitializeDataBindings() { InitializeDataBindings(); }
        IRibbonExtension[] IEntryPoint.CreateRibbonObjects() { return CreateRibbonObjects(); }
        void IEntryPoint.FinishInitialization() { FinishInitialization(); }
        object IEntryPoint.RequestComAddInAutomationService() { return RequestComAddInAutomationService(); }
        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }
}

namespace Microsoft.Office.Tools.Word
{
    /// <summary>The Word add-in's factory (the generated ThisAddIn constructor receives it).</summary>
    public interface ApplicationFactory : Microsoft.Office.Tools.Factory
    {
    }

    public class ApplicationFactoryImpl : Microsoft.Office.Tools.FactoryImpl, ApplicationFactory
    {
    }
}

namespace Microsoft.Office.Tools.Excel
{
    /// <summary>The Excel add-in's factory (the generated ThisAddIn constructor receives it).</summary>
    public interface ApplicationFactory : Microsoft.Office.Tools.Factory
    {
    }

    public class ApplicationFactoryImpl : Microsoft.Office.Tools.FactoryImpl, ApplicationFactory
    {
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>The Outlook add-in's factory (the generated ThisAddIn constructor receives it).</summary>
    public interface Factory : Microsoft.Office.Tools.Factory
    {
    }

    public class FactoryImpl : Microsoft.Office.Tools.FactoryImpl, Factory
    {
    }

    /// <summary>A form region shown in an Outlook explorer or inspector.</summary>
    public interface IFormRegion
    {
        object OutlookItem { get; }
        object Window { get; }
    }

    /// <summary>Base of the generated form region collections: the add-in's form regions, read-only.</summary>
    public class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list ?? new List<IFormRegion>()) { }
    }

    /// <summary>Base of an Outlook add-in's ThisAddIn; the stand-in's add-ins have no form regions unless the host adds them.</summary>
    public abstract class OutlookAddInBase : Microsoft.Office.Tools.AddInBase
    {
        private readonly List<IFormRegion> formRegions = new List<IFormRegion>();

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(factory, serviceProvider, primaryCookie, identifier)
        {
        }

        /// <summary>What the host does when it opens a form region.</summary>
        public void AddFormRegion(IFormRegion region) { formRegions.Add(region); }

        public IList<IFormRegion> GetFormRegions() { return formRegions.AsReadOnly(); }

        /// <summary>The form regions of one explorer or inspector, in a collection of the given generated type.</summary>
        public FormRegionCollectionBase GetFormRegions(object window, Type formRegionCollectionType)
        {
            IList<IFormRegion> regions = formRegions.Where(r => Equals(r.Window, window)).ToList();
            return (FormRegionCollectionBase)Activator.CreateInstance(formRegionCollectionType,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { regions }, null);
        }
    }
}
