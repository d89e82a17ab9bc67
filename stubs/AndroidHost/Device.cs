// Stand-in for the Android device's launcher and touch screen: starts the app the way Android does and runs the
// host commands (show, tap, type, back, menu, item, longpress, pick-date, pick-time, pick-expiry, wait, quit) against
// its screens. Tests drive it in process through Run(command), which returns what the command prints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed class Device : IDisposable
    {
        readonly ActivityThread _thread;
        readonly Dictionary<string, Func<string, string>> _commands;

        /// <summary>Installs and starts the app in appAssembly: its Application, then its launcher activity.</summary>
        public Device(Assembly appAssembly)
        {
            NetworkIdling.Start();
            _thread = new ActivityThread(appAssembly);
            var types = appAssembly.GetTypes();
            _thread.BindApplication(types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null));
            var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("The app has no activity with MainLauncher = true.");
            var intent = new Intent(_thread.Application, launcher).SetAction(Intent.ActionMain);
            _thread.Invoke(() => { _thread.StartActivity(_thread.Application, intent); return 0; });
            // A launcher that is a splash hands over to the app's first real screen once the app has started: wait
            // for that while the app is busy (at most 15 s); a launcher that stays quiet for a second is the screen.
            var handOver = DateTime.UtcNow.AddSeconds(15);
            for (int quiet = 0; (_thread.Top == null || _thread.Top.GetType() == launcher) && quiet < 100 && DateTime.UtcNow < handOver; )
            {
                Thread.Sleep(10);
                quiet = _thread.IsIdle && NetworkIdling.InFlight == 0 ? quiet + 1 : 0;
            }
            Settle();

            _commands = new Dictionary<string, Func<string, string>>
            {
                ["show"] = _ => Show(),
                ["tap"] = arg => OnView(arg, v => v.PerformClick() ? null : "nothing happens on tap of " + arg),
                ["longpress"] = arg => OnView(arg, v => v.PerformLongClick() ? null : "nothing happens on long press of " + arg),
                ["type"] = Type,
                ["item"] = Item,
                ["menu"] = Menu,
                ["back"] = _ => Back(),
                ["pick-date"] = arg => JavaLibraries.BetterPickers.Picker.Pick("pick-date", arg),
                ["pick-time"] = arg => JavaLibraries.BetterPickers.Picker.Pick("pick-time", arg),
                ["pick-expiry"] = arg => JavaLibraries.BetterPickers.Picker.Pick("pick-expiry", arg),
                ["wait"] = arg => { Thread.Sleep(int.Parse(arg)); return null; },
                ["quit"] = _ => { _thread.Quit(); return null; },
            };
        }

        public bool HasQuit { get; private set; }

        /// <summary>Runs one command line and returns what it prints (empty when it prints nothing).</summary>
        public string Run(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return "";
            var space = line.IndexOf(' ');
            var name = space < 0 ? line : line.Substring(0, space);
            var arg = space < 0 ? "" : line.Substring(space + 1).Trim();
            if (!_commands.TryGetValue(name, out var command)) return "unknown command: " + name;
            if (name == "quit") HasQuit = true;
            string output;
            try
            {
                output = name == "wait" || name == "quit" ? command(arg) : _thread.Invoke(() => command(arg));
            }
            catch (Exception ex)
            {
                output = "error: " + (ex.InnerException ?? ex).Message;
            }
            if (!HasQuit) Settle();
            return output ?? "";
        }

        /// <summary>
        /// Waits (at most 15 s) until the main thread has been idle, with no HTTP request of the app in flight, for 200 ms
        /// (an answer still needs reading after its request ends). Slower work needs an explicit `wait`.
        /// </summary>
        void Settle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(15);
            int quiet = 0;
            while (quiet < 20 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(10);
                quiet = _thread.IsIdle && NetworkIdling.InFlight == 0 ? quiet + 1 : 0;
            }
        }

        static string IdName(View v)
        {
            if (v.Id == -1 || v.Id == 0) return null;
            try { return v.Context.Resources.GetResourceEntryName(v.Id); } catch (Exception) { return null; }
        }

        /// <summary>The views on screen, front first: the top dialog's, then the top activity's.</summary>
        IEnumerable<View> ScreenRoots()
        {
            foreach (var d in _thread.Dialogs.AsEnumerable().Reverse())
                if (d.ContentView != null) yield return d.ContentView;
            if (_thread.Top?.DecorView != null) yield return _thread.Top.DecorView;
        }

        /// <summary>The view a touch on that id reaches: children drawn later lie on top, so they are searched first.</summary>
        View Find(string id) =>
            ScreenRoots().Select(root => Touched(root, id)).FirstOrDefault(v => v != null)
            ?? throw new InvalidOperationException("no view " + id + " on screen");

        static View Touched(View view, string id)
        {
            if (view.Visibility != ViewStates.Visible) return null;
            if (IdName(view) == id) return view;
            for (int i = (view as ViewGroup)?.ChildCount - 1 ?? -1; i >= 0; i--)
            {
                var child = ((ViewGroup)view).GetChildAt(i);
                if (((ViewGroup)view).ShowsChild(child) && Touched(child, id) is View found) return found;
            }
            return null;
        }

        string OnView(string id, Func<View, string> action) => action(Find(id));

        string Type(string arg)
        {
            var space = arg.IndexOf(' ');
            var id = space < 0 ? arg : arg.Substring(0, space);
            var text = space < 0 ? "" : arg.Substring(space + 1);
            if (!(Find(id) is TextView field)) return id + " takes no text";
            field.RequestFocus();
            field.Text = text;
            return null;
        }

        string Item(string arg)
        {
            var parts = arg.Split(' ');
            var list = Find(parts[0]) as AbsListView ?? throw new InvalidOperationException(parts[0] + " is not a list");
            return list.ClickRow(int.Parse(parts[1])) ? null : "row " + parts[1] + " of " + parts[0] + " is not there or takes no tap";
        }

        string Menu(string arg)
        {
            var dialog = _thread.Dialogs.LastOrDefault() ?? throw new InvalidOperationException("no menu or dialog is open");
            var choices = dialog.Choices;
            var n = int.Parse(arg);
            if (n < 0 || n >= choices.Count) return "no choice " + n;
            choices[n].pick();
            return null;
        }

        string Back()
        {
            var dialog = _thread.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable) dialog.Cancel();
                return null;
            }
            _thread.Top?.OnBackPressed();
            return null;
        }

        string Show()
        {
            var sb = new StringBuilder();
            var top = _thread.Top;
            sb.AppendLine(top == null ? "(no screen: the app has no activity open)" : top.GetType().Name);
            if (top?.DecorView != null) Describe(top.DecorView, sb, "  ");
            foreach (var d in _thread.Dialogs)
            {
                sb.AppendLine("dialog: " + d.Describe());
                if (d.ContentView != null) Describe(d.ContentView, sb, "    ");
                var choices = d.Choices;
                for (int i = 0; i < choices.Count; i++) sb.AppendLine($"  [{i}] {choices[i].label}");
            }
            lock (_thread.ClosedDialogs)
            {
                foreach (var d in _thread.ClosedDialogs) sb.AppendLine("dialog (closed): " + d);
                _thread.ClosedDialogs.Clear();
            }
            lock (_thread.Toasts)
            {
                foreach (var t in _thread.Toasts) sb.AppendLine("toast: " + t);
                _thread.Toasts.Clear();
            }
            lock (_thread.Notifications) foreach (var n in _thread.Notifications.Values) sb.AppendLine("notification: " + n);
            return sb.ToString().TrimEnd('\n');
        }

        static void Describe(View view, StringBuilder sb, string indent)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var text = view.Describe();
            var list = view as AbsListView;
            if (text != null || list != null)
                sb.AppendLine($"{indent}{IdName(view) ?? "-"} {view.GetType().Name}{(text == null ? "" : " " + text)}");
            if (list != null)
            {
                for (int i = 0; i < list.Rows.Count; i++)
                {
                    sb.AppendLine($"{indent}  [{i}]");
                    Describe(list.Rows[i], sb, indent + "    ");
                }
                return;
            }
            if (view is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    if (g.ShowsChild(g.GetChildAt(i))) Describe(g.GetChildAt(i), sb, indent);
        }

        /// <summary>Ends the app and removes the device's data folder (the app's files and caches).</summary>
        public void Dispose()
        {
            _thread.Quit();
            try { System.IO.Directory.Delete(_thread.DataDirectory, true); } catch (System.IO.IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
