// The host: one STA thread runs a Windows Forms message loop (so modal dialogs, Control.Invoke and task panes work)
// and drains the add-in's Dispatcher from a timer (so worker threads that marshal back with Dispatcher.Invoke are
// served, also while a dialog is open). Commands are posted to that thread; Execute returns what they printed.
namespace OfficeHost
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public sealed partial class Host
    {
        private readonly StringBuilder output = new StringBuilder();
        private readonly HashSet<RibbonBase> loaded = new HashSet<RibbonBase>();
        private readonly List<Form> seenForms = new List<Form>();
        private Thread thread;
        private Control marshal;
        private System.Windows.Forms.Timer timer;
        private Dispatcher dispatcher;
        private IRibbonExtension[] created = new IRibbonExtension[0];
        private volatile int modalForms;
        private DateTime modalChanged = DateTime.UtcNow;

        public OfficeApp App { get; private set; }
        public AddInBase AddIn { get; private set; }
        public HostFactory Factory { get; private set; }
        public Dispatcher Dispatcher { get { return dispatcher; } }
        public bool HasQuit { get; private set; }
        /// <summary>When set, every printed line also goes here at once (the console program uses it).</summary>
        public Action<string> Echo { get; set; }

        public IList<RibbonBase> Ribbons
        {
            get { return Factory == null ? new List<RibbonBase>() : Factory.Ribbons.Ribbons.Concat(created.OfType<RibbonBase>()).Distinct().ToList(); }
        }

        /// <summary>Starts the host thread, creates the application (with a new document when no <paramref name="file"/> is
        /// given; Outlook with its explorer alone), loads the add-in (by default the part's build output), runs its
        /// start-up, then opens the file. Returns what was printed.</summary>
        public string Start(string app, string file = null, string addInPath = null)
        {
            var ready = new ManualResetEvent(false);
            thread = new Thread(() => ThreadMain(ready)) { Name = "Office host", IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return Run(() => StartUp(app, file, addInPath), "start", 600000);
        }

        /// <summary>Runs one command line on the host thread; returns what it printed (and anything printed since the
        /// last call). Returns early when the command waits on a dialog it opened.</summary>
        public string Execute(string line, int timeoutMs = 600000)
        {
            if (HasQuit) return "? the host has quit" + Environment.NewLine;
            return Run(() => Dispatch(line), line, timeoutMs);
        }

        /// <summary>Runs code on the host thread (for tests that look at the add-in's state).</summary>
        public T Invoke<T>(Func<T> f) { return (T)marshal.Invoke(f); }

        public void Print(string line)
        {
            lock (output) output.AppendLine(line);
            var echo = Echo;
            if (echo != null) echo(line);
        }

        private string Take()
        {
            lock (output) { var s = output.ToString(); output.Clear(); return s; }
        }

        private string Run(Action action, string what, int timeoutMs)
        {
            var done = new ManualResetEvent(false);
            var started = DateTime.UtcNow;
            marshal.BeginInvoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (CommandException e) { Print("? " + e.Message); }
                catch (Exception e) { Print(Error(what, e)); }
                finally { done.Set(); }
            }));
            var sw = Stopwatch.StartNew();
            while (!done.WaitOne(50))
            {
                if (modalForms > 0 && modalChanged > started && (DateTime.UtcNow - modalChanged).TotalMilliseconds > 300)
                {
                    Print("(" + what + " waits for the dialog: use forms, press, set, closeform)");
                    break;
                }
                if (sw.ElapsedMilliseconds > timeoutMs) { Print("(" + what + " is still running)"); break; }
            }
            return Take();
        }

        public static string Error(string what, Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            var frames = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Take(4);
            return "! " + what + ": " + e.GetType().FullName + ": " + e.Message + string.Concat(frames.Select(f => Environment.NewLine + "!   " + f));
        }

        private void ThreadMain(ManualResetEvent ready)
        {
            dispatcher = Dispatcher.CurrentDispatcher;
            System.Windows.Forms.Application.ThreadException += (s, e) => Print(Error("unhandled", e.Exception));
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Print(Error("unhandled on a worker thread", (Exception)e.ExceptionObject));
            marshal = new Control();
            marshal.CreateControl();
            var unused = marshal.Handle;
            timer = new System.Windows.Forms.Timer { Interval = 15 };
            timer.Tick += (s, e) => { PumpDispatcher(); ScanForms(); };
            timer.Start();
            ready.Set();
            System.Windows.Forms.Application.Run();
        }

        /// <summary>Runs what the add-in's worker threads queued on the Dispatcher, as Office's message loop would.</summary>
        private void PumpDispatcher()
        {
            try
            {
                var frame = new DispatcherFrame();
                dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (DispatcherOperationCallback)(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
                Dispatcher.PushFrame(frame);
            }
            catch (Exception e) { Print(Error("dispatcher", e)); }
        }

        /// <summary>Pumps both loops for a moment (used by wait and sleep).</summary>
        private void PumpOnce()
        {
            PumpDispatcher();
            System.Windows.Forms.Application.DoEvents();
            ScanForms();
            Thread.Sleep(10);
        }

        private void StartUp(string kind, string file, string addInPath)
        {
            // Started on a file, Office loads the add-in before it opens the file; started without one, its new document is
            // there first (Outlook starts with its explorer alone).
            App = OfficeApp.Create(kind);
            if (file == null && !(App is OutlookApp)) App.New();
            Print("application " + App.Kind + " started" + (App.Active == null ? "" : "; document " + App.NameOf(App.Active)));

            addInPath = Path.GetFullPath(addInPath ?? Environment.GetEnvironmentVariable("OFFICEHOST_ADDIN") ?? Path.Combine(RepoRoot(), OfficeApp.DefaultAddIn(App.Kind)));
            if (!File.Exists(addInPath)) throw new CommandException("no add-in at " + addInPath + " (build its part, or give --addin <dll> or OFFICEHOST_ADDIN)");
            var dir = Path.GetDirectoryName(addInPath);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var name = new AssemblyName(e.Name).Name;
                var done = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
                if (done != null) return done;
                var path = new[] { ".dll", ".exe" }.Select(x => Path.Combine(dir, name + x)).FirstOrDefault(File.Exists);
                return path == null ? null : Assembly.LoadFrom(path);
            };
            var assembly = Assembly.LoadFrom(addInPath);
            Print("add-in " + assembly.GetName().Name + " loaded from " + addInPath);

            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var type = types.FirstOrDefault(t => t.IsDefined(typeof(StartupObjectAttribute), false))
                ?? types.FirstOrDefault(t => typeof(AddInBase).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null) throw new InvalidOperationException("no ThisAddIn class (with [StartupObject], deriving from AddInBase) in " + addInPath);
            var ctor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(c =>
            {
                var p = c.GetParameters();
                return p.Length == 2 && p[0].ParameterType.IsAssignableFrom(typeof(HostFactory)) && p[1].ParameterType == typeof(IServiceProvider);
            });
            if (ctor == null) throw new InvalidOperationException(type.FullName + " has no constructor (factory, IServiceProvider)");

            Factory = new HostFactory();
            AddIn = (AddInBase)ctor.Invoke(new object[] { Factory, new HostServices(App.Application) });
            IEntryPoint entry = AddIn;
            entry.Initialize();
            entry.InitializeDataBindings();
            try { created = entry.CreateRibbonObjects() ?? created; }
            catch (Exception e) { Print(Error("CreateRibbonObjects", e)); }
            // Office asks the add-in for its automation object and publishes it as COMAddIns.Item(<add-in>).Object.
            var addIns = Get(App.Application, "COMAddIns") as COMAddInsImpl;
            if (addIns != null) addIns.Add(new COMAddInImpl(assembly.GetName().Name, entry.RequestComAddInAutomationService()));
            entry.FinishInitialization();
            foreach (var twice in AppDomain.CurrentDomain.GetAssemblies().GroupBy(a => a.GetName().Name).Where(g => g.Count() > 1))
                Print("! " + twice.Key + " is loaded twice: " + string.Join(", ", twice.Select(a => a.Location)));
            Print(AddIn.IsStarted ? type.FullName + " started (Startup ran)" : "! " + type.FullName + ": Startup was not raised by FinishInitialization");
            LoadRibbons();
            if (file != null) { App.Open(file); Print("opened " + App.NameOf(App.Active)); }
        }

        private static string RepoRoot()
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Enterprise.sln"))) return d.FullName;
            throw new InvalidOperationException("Enterprise.sln not found above " + AppDomain.CurrentDomain.BaseDirectory + "; give the add-in with --addin or OFFICEHOST_ADDIN");
        }

        /// <summary>Raises Load on each ribbon the application shows now and has not loaded yet.</summary>
        private void LoadRibbons()
        {
            foreach (var r in Ribbons.Where(r => !loaded.Contains(r) && App.Shows(r.RibbonType)).ToList())
            {
                loaded.Add(r);
                try { r.PerformLoad(); Print("ribbon " + RibbonName(r) + " loaded"); }
                catch (Exception e) { Print(Error("ribbon " + RibbonName(r) + " Load", e)); }
            }
        }

        private static string RibbonName(RibbonBase r) { return r.Name ?? r.GetType().Name; }

        /// <summary>Reports forms as they open and close; counts the modal ones.</summary>
        private void ScanForms()
        {
            var open = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.IsDisposed).ToList();
            foreach (var f in seenForms.Except(open).ToList()) { seenForms.Remove(f); Print("[form closed] " + f.Text); }
            // A dialog that replaces another between two scans leaves the count as it was: it counts as a change too.
            foreach (var f in open.Except(seenForms).ToList()) { seenForms.Add(f); Print("[form] " + Describe(f, "  ")); if (f.Modal) modalChanged = DateTime.UtcNow; }
            int modal = open.Count(f => f.Modal);
            if (modal != modalForms) { modalForms = modal; modalChanged = DateTime.UtcNow; }
        }
    }
}
