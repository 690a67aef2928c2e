// The host's commands: what a user does in Office (the ribbon, documents, dialogs) and what they see.
namespace OfficeHost
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public sealed partial class Host
    {
        /// <summary>
        /// Printed as is by help. Every command word listed here has a case in Dispatch, and help
        /// is the one case not listed.
        /// </summary>
        public const string Help =
            "ribbon [all|<control>] | click <control>[/<label>/...] | select <gallery|dropdown> <index|label> | expand <menu|gallery|dropdown>\n" +
            "new | open <file> | activate <doc> | close <doc> | save [file] | docs | panes\n" +
            "forms | press <button> | set <control|text box index> <text> | closeform [title]\n" +
            "Outlook: explorer [none|<item>[; <item>...]] (items by index, subject or mail file) | mail <new|item>\n" +
            "com <method> [argument ...] (calls the add-in's automation object late-bound)\n" +
            "wait <control> [visible|hidden|enabled|disabled|label=<text>] [seconds] | wait form <title> [seconds] | sleep <ms> | quit";

        /// <summary>
        /// Splits off the command word and checks that the application exists, and the add-in too
        /// for commands that read its ribbons or panes. It then runs the matching handler and
        /// finally loads any ribbon the command made the application show. Handlers report user
        /// mistakes by throwing CommandException. Run catches it and prints it as a "?" line.
        /// </summary>
        private void Dispatch(string line)
        {
            // A split count of 2 keeps everything after the first blank as one argument, so "open
            // My File.docx" gives the command "open" and the argument "My File.docx". A null line
            // counts as empty.
            var words = (line ?? "").Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            var cmd = words[0].ToLowerInvariant();
            // The remainder can still start with blanks when the words were separated by several,
            // hence the Trim. With no argument, rest is "" and never null, and handlers test it by
            // its Length.
            var rest = words.Length > 1 ? words[1].Trim() : "";
            // help and quit still work when the application failed to start.
            if (App == null && cmd != "help" && cmd != "quit") { Print("? the application did not start"); return; }
            // These commands reach into the ribbons or task panes the add-in created, so they are
            // refused while AddIn is null.
            if (AddIn == null && (cmd == "ribbon" || cmd == "click" || cmd == "select" || cmd == "expand" || cmd == "panes" || cmd == "wait")) { Print("? the add-in did not start"); return; }
            switch (cmd)
            {
                case "help": Print(Help); break;
                case "ribbon": ListRibbon(rest); break;
                case "click": Click(rest); break;
                case "select": Select(rest); break;
                case "expand": Expand(rest); break;
                case "new": App.New(); Print("new " + App.NameOf(App.Active)); break;
                case "open":
                    Need(rest, "open <file>");
                    // This check runs before App.Open, so a missing file gives a user message. A
                    // relative path is shown resolved against the process's current directory.
                    if (!System.IO.File.Exists(rest)) throw new CommandException("no file " + System.IO.Path.GetFullPath(rest));
                    App.Open(rest); Print("opened " + App.NameOf(App.Active)); break;
                // With no name, Doc falls back to the active document.
                case "activate": { var d = Doc(rest); App.Activate(d); Print("activated " + App.NameOf(d)); break; }
                case "close":
                    {
                        // The name is read before Close because it may not be readable once the
                        // document is gone.
                        var d = Doc(rest); var name = App.NameOf(d); App.Close(d);
                        // If the document is still in Documents after Close, the close did not
                        // happen, and it is reported as cancelled.
                        Print(App.Documents.Contains(d) ? "close of " + name + " was cancelled" : "closed " + name);
                        break;
                    }
                case "save":
                    {
                        var d = App.Active;
                        if (d == null) { Print("? no active document"); break; }
                        // An empty argument goes to Save as null rather than "".
                        App.Save(d, rest.Length == 0 ? null : rest);
                        Print("saved " + App.FullNameOf(d));
                        break;
                    }
                case "docs": Docs(); break;
                case "panes": Panes(); break;
                // seenForms holds what ScanForms last saw open on a timer tick. A form that opened
                // after the last tick shows up only after the next one.
                case "forms": foreach (var f in seenForms) Print("form " + Describe(f, "  ")); if (seenForms.Count == 0) Print("no forms open"); break;
                case "press": Press(rest); break;
                case "set": Set(rest); break;
                // With no title, TopForm picks the newest modal form, or else the newest visible
                // one.
                case "closeform": { var f = TopForm(rest); f.Close(); Print("closed form " + f.Text); break; }
                case "wait": Wait(rest); break;
                case "explorer": Explorer(rest); break;
                case "mail": Mail(rest); break;
                case "com": Com(rest); break;
                // sleep keeps pumping the Dispatcher and the Windows Forms loop instead of
                // blocking the thread, so worker callbacks, dialogs and timers keep running. Each
                // round sleeps about 10 ms, so the wait can run a little over. A negative value
                // returns at once.
                case "sleep": { int ms; if (!int.TryParse(rest, out ms)) { Print("? sleep <ms>"); break; } var sw = Stopwatch.StartNew(); while (sw.ElapsedMilliseconds < ms) PumpOnce(); Print("slept " + ms + " ms"); break; }
                case "quit": Quit(); break;
                default: Print("? unknown command '" + cmd + "' (help lists them)"); break;
            }
            // This runs after every command, even an unknown one, so a ribbon the application now
            // shows loads at once. It is skipped when a handler threw, because the exception
            // leaves Dispatch before this line.
            if (!HasQuit && AddIn != null) LoadRibbons();
        }

        /// <summary>
        /// The usage text becomes the exception message, so the user sees "? " followed by the
        /// usage.
        /// </summary>
        private static void Need(string arg, string usage) { if (arg.Length == 0) throw new CommandException(usage); }

        private object Doc(string name)
        {
            // An empty name means the active document. Either lookup can return null, and a null
            // becomes a user error.
            var d = name.Length == 0 ? App.Active : App.Find(name);
            if (d == null) throw new CommandException("no document '" + name + "' (docs lists them)");
            return d;
        }

        private void Docs()
        {
            var active = App.Active;
            var docs = App.Documents;
            if (docs.Count == 0) Print("no documents open");
            // Documents are numbered from 1, and the active one is marked with "*", for example "2
            // * name  fullname".
            for (int i = 0; i < docs.Count; i++) Print((i + 1) + (docs[i] == active ? " * " : "   ") + App.NameOf(docs[i]) + "  " + App.FullNameOf(docs[i]));
        }

        private void Panes()
        {
            // ToList copies the factory's collections, so the fields found below can be added
            // without changing the factory's own list.
            var collections = Factory.PaneCollections.ToList();
            // Also picks up any CustomTaskPaneCollection the add-in keeps in an instance field of
            // its type, public or not. A collection the factory already lists is not added twice.
            foreach (var f in AddIn.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var c = f.GetValue(AddIn) as CustomTaskPaneCollection;
                if (c != null && !collections.Contains(c)) collections.Add(c);
            }
            var panes = collections.SelectMany(c => c).ToList();
            if (panes.Count == 0) Print("no task panes");
            foreach (var p in panes)
                Print("pane \"" + p.Title + "\" " + (p.Visible ? "visible" : "hidden") + " dock=" + p.DockPosition + " width=" + p.Width
                    + (p.Control == null ? "" : " " + Describe(p.Control, "  ")));
        }

        private OutlookApp Outlook()
        {
            // Only the Outlook application type has explorer selection and mail windows, so any
            // other application gets a user error.
            var o = App as OutlookApp;
            if (o == null) throw new CommandException("only Outlook has an explorer and mail windows");
            return o;
        }

        private object ExplorerItem(OutlookApp o, string name)
        {
            // o.Item resolves the text given, which the help describes as an index, subject or
            // mail file. It returns null when nothing matches.
            var item = o.Item(name);
            if (item == null) throw new CommandException("no item '" + name + "' in the explorer (explorer lists them)");
            return item;
        }

        /// <summary>Selects items in the explorer (none clears the selection), then lists its items.</summary>
        private void Explorer(string arg)
        {
            var o = Outlook();
            // Each ";"-separated piece is trimmed and looked up, and blank pieces are dropped, so
            // "1; ;3" selects items 1 and 3. ToList runs every lookup before Select is called, so
            // one unknown item throws and the selection stays as it was.
            if (arg.Length > 0) o.Select(arg == "none" ? new List<object>() : arg.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).Select(x => ExplorerItem(o, x)).ToList());
            var selected = o.Selected;
            if (o.Items.Count == 0) Print("no items in the explorer");
            // The list prints even with no argument, numbered from 1, with "*" on each selected
            // item.
            for (int i = 0; i < o.Items.Count; i++) Print((i + 1) + (selected.Contains(o.Items[i]) ? " * " : "   ") + o.LabelOf(o.Items[i]));
        }

        /// <summary>Opens a compose window (new) or a read window on an explorer item; Outlook loads the mail ribbon for each window.</summary>
        private void Mail(string arg)
        {
            var o = Outlook();
            Need(arg, "mail <new|item>");
            // "new" is checked before any item lookup, so an item labelled "new" can't be opened
            // by that label.
            if (arg == "new") o.New(); else o.Activate(ExplorerItem(o, arg));
            Print("mail window " + o.NameOf(o.Active));
            // The explorer's ribbon is one instance here and stays loaded; the mail ribbons load again for the new window.
            foreach (var r in Ribbons.Where(r => (r.RibbonType ?? "").Contains("Microsoft.Outlook.Mail.") && !r.RibbonType.Contains("Microsoft.Outlook.Explorer"))) loaded.Remove(r);
            // The mail ribbons taken out of loaded above raise Load again here.
            LoadRibbons();
        }

        /// <summary>Calls a method of the automation object Office published for the add-in, late-bound, as an outside program does.</summary>
        private void Com(string arg)
        {
            // Arguments are split on blanks, so no single argument can contain one.
            var args = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (args.Length == 0) throw new CommandException("com <method> [argument ...]");
            // COMAddIns is read by reflection. If the property is missing or of another type,
            // addIns is null and the method reports that there is no automation object.
            var addIns = Get(App.Application, "COMAddIns") as Microsoft.Office.Core.COMAddIns;
            // The key is the add-in assembly's simple name, the same key StartUp used when it
            // added the add-in to COMAddIns.
            object progId = AddIn == null ? "" : AddIn.GetType().Assembly.GetName().Name;
            object api = addIns == null ? null : addIns.Item(ref progId).Object;
            if (api == null) throw new CommandException("the add-in publishes no automation object");
            // The method is chosen by name, ignoring case, and by argument count only. When
            // overloads have the same count, the first one reflection returns wins.
            var method = api.GetType().GetMethods().FirstOrDefault(m => string.Equals(m.Name, args[0], StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Length - 1);
            if (method == null) throw new CommandException("the automation object has no method " + args[0] + " with " + (args.Length - 1) + " argument(s)");
            // Each text argument is converted to its parameter's type with the invariant culture,
            // so "1.5" reads as a double whatever the machine's culture. A value that can't be
            // converted throws, and Run prints it as a "!" error.
            var values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i + 1], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Exceptions thrown by the called method arrive wrapped in TargetInvocationException,
            // which Error unwraps before printing.
            var result = api.GetType().InvokeMember(method.Name, BindingFlags.InvokeMethod, null, api, values, System.Globalization.CultureInfo.InvariantCulture);
            Print("called " + method.Name + (result == null ? "" : ": " + result));
        }

        private void Quit()
        {
            // Documents is copied first because closing a document changes it during the loop.
            // With no application, nothing is closed.
            foreach (var d in App == null ? new List<object>() : App.Documents.ToList())
            {
                var name = App.NameOf(d);
                // Each close is tried on its own, so one failure is printed and the remaining
                // documents are still closed.
                try { App.Close(d); Print(App.Documents.Contains(d) ? "close of " + name + " was cancelled" : "closed " + name); }
                catch (Exception e) { Print(Error("close " + name, e)); }
            }
            // The add-in's shutdown runs only after every document close has been tried.
            if (AddIn != null) { ((IEntryPoint)AddIn).OnShutdown(); Print("Shutdown ran; quit"); }
            else Print("quit (no add-in was running)");
            // Once HasQuit is set, Execute refuses further commands and Dispatch skips loading
            // ribbons.
            HasQuit = true;
            timer.Stop();
            // ExitThread ends Application.Run on the host thread. The timer was stopped first so
            // it no longer pumps.
            System.Windows.Forms.Application.ExitThread();
        }

        // ---- the ribbon ----

        /// <summary>Every ribbon component (tabs, groups, controls, menu and gallery buttons) with whether the user sees it.</summary>
        private IEnumerable<KeyValuePair<object, bool>> Walk(object c, bool parentShown)
        {
            // A component counts as shown only when it and every ancestor are visible. A component
            // with no bool Visible property counts as visible, because Get returns null and null
            // != false. For example, a visible button inside a hidden group yields false.
            bool shown = parentShown && Get(c, "Visible") as bool? != false;
            yield return new KeyValuePair<object, bool>(c, shown);
            // The walk is depth-first and yields each parent before its children. Control relies
            // on this when it skips the first entry to get only a control's descendants.
            foreach (var child in Children(c)) foreach (var x in Walk(child, shown)) yield return x;
        }

        private static IEnumerable<object> Children(object c)
        {
            // Groups, Items and Buttons are the child lists that are probed. Only RibbonComponent
            // entries are walked, and other objects in those lists are ignored.
            foreach (var p in new[] { "Groups", "Items", "Buttons" })
            {
                var list = Get(c, p) as IEnumerable;
                if (list != null) foreach (var x in list) if (x is RibbonComponent) yield return x;
            }
        }

        private IEnumerable<KeyValuePair<object, bool>> AllControls()
        {
            // Only ribbons in loaded are searched, so controls of a ribbon the application has not
            // shown yet are not found.
            return Ribbons.Where(loaded.Contains).SelectMany(r => r.Tabs.SelectMany(t => Walk(t, true)));
        }

        /// <summary>A control by name or label; a path of names or labels (menu/item/...) looks each one up under the one before.</summary>
        private object Control(string name, bool mustBeUsable = true)
        {
            Need(name, "a control name");
            var all = AllControls().ToList();
            // A match on the whole text comes first, so a name that itself contains "/" still
            // resolves. For example, "menu1/Export" first looks for that exact name or label. Only
            // if that fails does it find menu1, load its items, and look for Export among menu1's
            // descendants alone.
            var hit = Match(all, name);
            var path = hit.Key == null ? name.Split('/') : new string[0];
            for (int i = 0; i < path.Length; i++)
            {
                hit = Match(all, path[i]);
                if (hit.Key == null) throw new CommandException("no control '" + path[i] + "' " + (i == 0 ? "on a loaded ribbon" : "in " + path[i - 1]));
                if (i < path.Length - 1) Call(hit.Key, "PerformItemsLoading"); // the user opens the menu first
                // Skip(1) drops the matched control itself. Walk starts from that control's shown
                // flag, so items under a hidden menu count as hidden.
                all = Walk(hit.Key, hit.Value).Skip(1).ToList();
            }
            // By default, a control that is hidden (by itself or an ancestor) or disabled is
            // refused, as a user could not use it. The ribbon listing passes false so it can
            // describe such controls.
            if (mustBeUsable && !hit.Value) throw new CommandException(name + " is not visible");
            if (mustBeUsable && Get(hit.Key, "Enabled") as bool? == false) throw new CommandException(name + " is disabled");
            return hit.Key;
        }

        private static KeyValuePair<object, bool> Match(List<KeyValuePair<object, bool>> controls, string name)
        {
            // Names are tried first over all controls, hidden ones included. Labels match only
            // shown controls, so a hidden control must be addressed by its name. The first match
            // in walk order wins, and the pair has a null key when nothing matches.
            var hit = controls.FirstOrDefault(x => string.Equals(Get(x.Key, "Name") as string, name, StringComparison.OrdinalIgnoreCase));
            return hit.Key != null ? hit : controls.FirstOrDefault(x => x.Value && string.Equals(Get(x.Key, "Label") as string, name, StringComparison.OrdinalIgnoreCase));
        }

        private void ListRibbon(string arg)
        {
            // "all" also lists hidden components. Any other argument describes that one control
            // and its subtree, hidden parts included.
            bool all = arg == "all";
            if (arg.Length > 0 && !all) { Describe(Control(arg, false), "", true); return; }
            foreach (var r in Ribbons.Where(loaded.Contains))
            {
                Print("ribbon " + RibbonName(r) + (string.IsNullOrEmpty(r.RibbonType) ? "" : " (" + r.RibbonType + ")"));
                foreach (var t in r.Tabs) Describe(t, "  ", all);
            }
            if (loaded.Count == 0) Print("no ribbon loaded");
        }

        private void Describe(object c, string indent, bool all)
        {
            // A hidden component and its whole subtree are skipped unless all is set.
            bool hidden = Get(c, "Visible") as bool? == false;
            if (hidden && !all) return;
            var sb = new StringBuilder(indent + Kind(c) + " " + Get(c, "Name") + " \"" + (Get(c, "Label") ?? "") + "\"");
            if (hidden) sb.Append(" hidden");
            if (Get(c, "Enabled") as bool? == false) sb.Append(" disabled");
            if (Get(c, "Checked") as bool? == true) sb.Append(" checked");
            var items = Get(c, "Items") as IEnumerable;
            // Only the RibbonDropDownItem entries of Items are listed as choices. A gallery or
            // dropdown prints selected= even when it has no items.
            var dropItems = items == null ? new List<RibbonDropDownItem>() : items.OfType<RibbonDropDownItem>().ToList();
            if (dropItems.Count > 0 || c is RibbonGallery || c is RibbonDropDown)
            {
                // Output looks like dropdown dd1 "Size" selected=1 items: 0="Small" 1="Large". The
                // numbers start at 0, the same index select accepts.
                sb.Append(" selected=" + Get(c, "SelectedItemIndex") + " items:");
                for (int i = 0; i < dropItems.Count; i++) sb.Append(" " + i + "=\"" + dropItems[i].Label + "\"");
            }
            Print(sb.ToString());
            foreach (var child in Children(c)) Describe(child, indent + "  ", all);
        }

        private static string Kind(object c)
        {
            var n = c.GetType().Name;
            // For example, RibbonButtonImpl becomes "button". A type name without the prefix or
            // suffix is only lowercased.
            if (n.StartsWith("Ribbon")) n = n.Substring(6);
            if (n.EndsWith("Impl")) n = n.Substring(0, n.Length - 4);
            return n.ToLowerInvariant();
        }

        private void Click(string name)
        {
            var c = Control(name);
            // Call finds only parameterless methods here. A control with PerformClick is clicked.
            // A control with only PerformItemsLoading, such as a menu, is opened and its shown
            // contents are printed. Anything else is pointed to select.
            if (Call(c, "PerformClick")) { Print("clicked " + name); return; }
            if (Call(c, "PerformItemsLoading")) { Print("opened " + name); Describe(c, "  ", false); return; }
            throw new CommandException(name + " is a " + Kind(c) + "; use select");
        }

        private void Expand(string name)
        {
            var c = Control(name);
            // If the control has no PerformItemsLoading, Call returns false and the control is
            // described as it is.
            Call(c, "PerformItemsLoading");
            Describe(c, "", false);
        }

        private void Select(string arg)
        {
            // The second part keeps its blanks, so a label with spaces works, as in "select dd1
            // Extra Large".
            var parts = arg.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) throw new CommandException("select <gallery|dropdown> <index|label>");
            var c = Control(parts[0]);
            if (!(c is RibbonGallery) && !(c is RibbonDropDown)) throw new CommandException(parts[0] + " is a " + Kind(c) + "; use click");
            Call(c, "PerformItemsLoading"); // the user opens it first
            var items = ((Get(c, "Items") as IEnumerable) ?? new object[0]).OfType<RibbonDropDownItem>().ToList();
            int i;
            // A number is read as a 0-based index, and anything else as a label, ignoring case. A
            // label made only of digits is therefore read as an index.
            if (!int.TryParse(parts[1], out i)) i = items.FindIndex(x => string.Equals(x.Label, parts[1], StringComparison.OrdinalIgnoreCase));
            if (i < 0 || i >= items.Count) throw new CommandException("no item '" + parts[1] + "' in " + parts[0] + " (" + items.Count + " items)");
            // PerformClick(int) is tried first, then PerformSelectionChanged(int). Call looks them
            // up by the argument's type, Int32.
            if (!Call(c, "PerformClick", i) && !Call(c, "PerformSelectionChanged", i)) throw new CommandException(parts[0] + " can't be picked from");
            Print("selected " + i + " \"" + items[i].Label + "\" in " + parts[0]);
        }

        private void Wait(string arg)
        {
            var parts = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (parts.Count == 0) throw new CommandException("wait <control> [visible|hidden|enabled|disabled|label=<text>] [seconds] | wait form <title> [seconds]");
            double seconds = 30, s;
            // The last word is a timeout in seconds only when there are at least two words and it
            // parses, using the invariant culture, so "2.5" works. For example, "wait form Save As
            // 5" waits up to 5 s, and without the number it waits 30 s.
            if (parts.Count > 1 && double.TryParse(parts[parts.Count - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s)) { seconds = s; parts.RemoveAt(parts.Count - 1); }
            Func<bool> test;
            string what;
            if (parts[0] == "form")
            {
                var title = string.Join(" ", parts.Skip(1));
                what = "form " + title;
                // A form matches when its title contains the given text, ignoring case.
                test = () => seenForms.Any(f => f.Text.IndexOf(title, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            else
            {
                // With no condition, the wait is for visible. Several words are joined back, so
                // "label=Save all" compares against "Save all".
                var cond = parts.Count > 1 ? string.Join(" ", parts.Skip(1)) : "visible";
                what = parts[0] + " " + cond;
                test = () =>
                {
                    // The control is found by name only, never by label. A missing control counts
                    // as not ready, even for hidden.
                    var x = AllControls().FirstOrDefault(p => string.Equals(Get(p.Key, "Name") as string, parts[0], StringComparison.OrdinalIgnoreCase));
                    if (x.Key == null) return false;
                    if (cond == "visible") return x.Value;
                    if (cond == "hidden") return !x.Value;
                    if (cond == "enabled") return Get(x.Key, "Enabled") as bool? != false;
                    if (cond == "disabled") return Get(x.Key, "Enabled") as bool? == false;
                    // The label comparison is exact and case-sensitive.
                    if (cond.StartsWith("label=")) return (Get(x.Key, "Label") as string ?? "") == cond.Substring(6);
                    // An unknown condition throws on the first test, which ends the wait with a
                    // "?" message.
                    throw new CommandException("unknown condition '" + cond + "'");
                };
            }
            var sw = Stopwatch.StartNew();
            // The test is repeated after each PumpOnce, so changes made by worker threads, timers
            // or dialogs are seen. A timeout is printed but is not an error.
            while (!test())
            {
                if (sw.Elapsed.TotalSeconds > seconds) { Print("timed out waiting for " + what + " (" + seconds + " s)"); return; }
                PumpOnce();
            }
            Print("ready: " + what + " after " + sw.ElapsedMilliseconds + " ms");
        }

        // ---- forms and dialogs ----

        private Form TopForm(string title)
        {
            // Disposed and hidden forms are dropped. seenForms keeps the order ScanForms first saw
            // them in, so the last form is the most recently opened.
            var forms = seenForms.Where(f => !f.IsDisposed && f.Visible).ToList();
            // With a title, the newest form whose title contains it wins. Without one, the newest
            // modal form wins, or else the newest form.
            var f2 = title.Length > 0 ? forms.LastOrDefault(f => f.Text.IndexOf(title, StringComparison.OrdinalIgnoreCase) >= 0)
                : forms.LastOrDefault(f => f.Modal) ?? forms.LastOrDefault();
            if (f2 == null) throw new CommandException(title.Length > 0 ? "no form '" + title + "' open" : "no form open");
            return f2;
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            // Depth-first: each control comes before its own children, hidden ones included.
            foreach (Control child in c.Controls) { yield return child; foreach (var d in Descendants(child)) yield return d; }
        }

        private static Control Find(Form f, string name)
        {
            var all = Descendants(f).ToList();
            // Names are tried before texts. The text comparison drops "&", so a button captioned
            // "&OK" matches "OK".
            return all.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? all.FirstOrDefault(c => string.Equals((c.Text ?? "").Replace("&", ""), name, StringComparison.OrdinalIgnoreCase));
        }

        private void Press(string name)
        {
            Need(name, "press <button>");
            var f = TopForm("");
            // Any IButtonControl on the top form counts.
            var b = Find(f, name) as IButtonControl;
            if (b == null) throw new CommandException("no button '" + name + "' on " + f.Text);
            // The line is printed before PerformClick because the click may open a modal dialog
            // that blocks here. Run then returns early with what has been printed so far.
            Print("pressed " + name + " on " + f.Text);
            b.PerformClick();
        }

        private void Set(string arg)
        {
            var parts = arg.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 1) throw new CommandException("set <control> <text>");
            var f = TopForm("");
            var c = Find(f, parts[0]);
            // A text box without a name is addressed by its index among the form's text boxes (from 1).
            int i;
            // For example, "set 2 hello" fills the second visible text box when no control has the
            // name or text "2". Hidden boxes are not counted, which matches the numbers Describe
            // prints.
            if (c == null && int.TryParse(parts[0], out i) && i >= 1) c = Descendants(f).Where(x => x.Visible).OfType<TextBoxBase>().Skip(i - 1).FirstOrDefault();
            if (c == null) throw new CommandException("no control '" + parts[0] + "' on " + f.Text);
            var value = parts.Length > 1 ? parts[1] : "";
            var box = c as CheckBox;
            // A check box is checked by "true", "1" or "on" and cleared by anything else,
            // including no text. Any other control gets the text as its Text.
            if (box != null) box.Checked = value == "true" || value == "1" || value == "on";
            else c.Text = value;
            Print("set " + parts[0] + " on " + f.Text);
        }

        /// <summary>What a form or pane shows: its title and the text of its visible controls.</summary>
        private static string Describe(Control c, string indent)
        {
            var sb = new StringBuilder();
            var form = c as Form;
            sb.Append(form != null ? "\"" + form.Text + "\"" + (form.Modal ? " (modal)" : "") : c.GetType().Name);
            // Mono draws a message box's text itself; it keeps it in a field.
            var message = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null) sb.Append(Environment.NewLine + indent + "message: " + message.GetValue(c));
            int boxes = 0;
            // Only visible descendants are printed, each on its own line and prefixed with its
            // name when it has one.
            foreach (var d in Descendants(c).Where(x => x.Visible))
            {
                string text = null, name = d.Name;
                if (d is Label || d is GroupBox) text = d.Text;
                else if (d is ButtonBase && !(d is CheckBox) && !(d is RadioButton)) text = "[" + d.Text + "]";
                else if (d is CheckBox) text = (((CheckBox)d).Checked ? "[x] " : "[ ] ") + d.Text;
                else if (d is RadioButton) text = (((RadioButton)d).Checked ? "(o) " : "( ) ") + d.Text;
                else if (d is TextBoxBase) { text = "text: " + d.Text; boxes++; if (string.IsNullOrEmpty(name)) name = boxes.ToString(); }
                else if (d is ComboBox) text = "combo: " + d.Text + " {" + string.Join(", ", ((ComboBox)d).Items.Cast<object>()) + "}";
                else if (d is ListBox) text = "list: {" + string.Join(", ", ((ListBox)d).Items.Cast<object>()) + "}";
                else if (d is TreeView || d is ListView || d is DataGridView || d is WebBrowser || d is UserControl) text = d.GetType().Name;
                // Line breaks become " / " so each control stays on one line.
                if (!string.IsNullOrEmpty(text)) sb.Append(Environment.NewLine + indent + (string.IsNullOrEmpty(name) ? "" : name + ": ") + text.Replace("\r", "").Replace("\n", " / "));
            }
            return sb.ToString();
        }

        // ---- reflection on the stand-in controls (so new control kinds work without host changes) ----

        private static object Get(object o, string property)
        {
            var p = o.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public);
            // Get returns null for a missing or non-public property and for an indexer. Callers
            // test values with "as bool?", so a missing property is neither true nor false.
            return p == null || p.GetIndexParameters().Length > 0 ? null : p.GetValue(o, null);
        }

        private static bool Call(object o, string method, params object[] args)
        {
            // The method is matched by the exact runtime types of the arguments; with none, a
            // parameterless method is needed. A false result lets callers try another method.
            // Exceptions from the call come out wrapped in TargetInvocationException.
            var m = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null);
            if (m == null) return false;
            m.Invoke(o, args);
            return true;
        }
    }

    /// <summary>A command the user got wrong: printed as "? message".</summary>
    public class CommandException : Exception
    {
        /// <summary>
        /// Run catches this type apart from other exceptions. Those others are printed as "!" lines
        /// with their type and stack frames.
        /// </summary>
        public CommandException(string message) : base(message) { }
    }
}
