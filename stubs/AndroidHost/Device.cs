// Stand-in for the Android device's launcher, touch screen, notification shade and push service: starts the app the
// way Android does and runs the host commands (show, tap, type, enter, back, menu, item, longpress, pull, pick-date,
// pick-time, pick-expiry, pick-file, push, notification, open-link, wait, quit) against its screens. Tests drive it in process
// through Run(command), which returns what the command prints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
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
        readonly Type[] _types;
        readonly Dictionary<string, Func<string, string>> _commands;

        /// <summary>Installs and starts the app in appAssembly: its Application, then its launcher activity.</summary>
        public Device(Assembly appAssembly)
        {
            NetworkIdling.Start();
            _thread = new ActivityThread(appAssembly);
            _thread.Invoke(() => AppWork.Value = this);
            _types = appAssembly.GetTypes();
            _thread.BindApplication(_types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null));
            var launcher = _types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("The app has no activity with MainLauncher = true.");
            var intent = new Intent(_thread.Application, launcher).SetAction(Intent.ActionMain);
            _thread.Invoke(() => { _thread.StartActivity(_thread.Application, intent); return 0; });
            // A launcher that is a splash hands over to the app's first real screen once the app has started: wait
            // for that while the app is busy (at most 15 s); a launcher that stays quiet for a second is the screen.
            var handOver = DateTime.UtcNow.AddSeconds(15);
            for (int quiet = 0; (_thread.Top == null || _thread.Top.GetType() == launcher) && quiet < 100 && DateTime.UtcNow < handOver; )
            {
                Thread.Sleep(10);
                quiet = Quiet ? quiet + 1 : 0;
            }
            Settle();

            _commands = new Dictionary<string, Func<string, string>>
            {
                ["show"] = _ => Show(),
                ["tap"] = arg => OnView(arg, v => v.PerformClick() ? null : "nothing happens on tap of " + arg),
                ["longpress"] = arg => OnView(arg, v => v.PerformLongClick() ? null : "nothing happens on long press of " + arg),
                ["pull"] = Pull,
                ["type"] = Type,
                ["enter"] = arg => OnView(arg, v => (v as TextView)?.OnEditorAction(Android.Views.InputMethods.ImeAction.Done) == true ? null : "nothing happens on return in " + arg),
                ["item"] = Item,
                ["menu"] = Menu,
                ["back"] = _ => Back(),
                ["pick-date"] = PickDate,
                ["pick-time"] = arg => JavaLibraries.BetterPickers.Picker.Pick("pick-time", arg),
                ["pick-expiry"] = arg => JavaLibraries.BetterPickers.Picker.Pick("pick-expiry", arg),
                ["pick-file"] = PickFile,
                ["push"] = Push,
                ["notification"] = OpenNotification,
                ["open-link"] = OpenLink,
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
        /// Waits (at most 15 s) until the app has been quiet for 200 ms (an answer still needs reading after its request
        /// ends). Work that waits on a timer (a delayed search, a message that closes itself) needs an explicit `wait`.
        /// </summary>
        void Settle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(15);
            int quiet = 0;
            while (quiet < 20 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(10);
                quiet = Quiet ? quiet + 1 : 0;
            }
        }

        /// <summary>
        /// The main thread has nothing due, no HTTP request of the app is in flight, no work of the app runs in the thread
        /// pool (its Task.Run work and the continuations of what it awaits: the SDK sends each request from the pool and
        /// reads its answer there) and nothing waits there.
        /// </summary>
        bool Quiet => _thread.IsIdle && NetworkIdling.InFlight == 0 && Volatile.Read(ref _appWorkRunning) == 0 && ThreadPool.PendingWorkItemCount == 0;

        /// <summary>
        /// Marks the app's work: set on its main thread, it flows into all the work the app starts there and from there
        /// on, so the pool threads that run it at a time are counted (and the host's, a test's or the server's are not).
        /// </summary>
        static readonly AsyncLocal<Device> AppWork = new AsyncLocal<Device>(e =>
        {
            if (!e.ThreadContextChanged || e.PreviousValue == e.CurrentValue) return;
            if (e.PreviousValue != null) Interlocked.Decrement(ref e.PreviousValue._appWorkRunning);
            if (e.CurrentValue != null) Interlocked.Increment(ref e.CurrentValue._appWorkRunning);
        });
        int _appWorkRunning;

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

        /// <summary>The view a touch on that id or "text" reaches, the dialogs' first.</summary>
        View Find(string target) =>
            ScreenRoots().Select(root => Search(root, target)).FirstOrDefault(v => v != null)
            ?? throw new InvalidOperationException("no view " + target + " on screen");

        static View Search(View root, string target) => target.Length > 1 && target.StartsWith("\"") && target.EndsWith("\"")
            ? Touched(root, target.Substring(1, target.Length - 2), true) : Touched(root, target, false);

        /// <summary>
        /// The view a touch on that id reaches, or (byText) on that text: the innermost view that takes taps and holds it,
        /// as a view without an id (a tab that the app builds in code) is tapped on Android. Children drawn later lie on
        /// top, so they are searched first.
        /// </summary>
        static View Touched(View view, string target, bool byText)
        {
            if (view.Visibility != ViewStates.Visible) return null;
            if (!byText && IdName(view) == target) return view;
            for (int i = (view as ViewGroup)?.ChildCount - 1 ?? -1; i >= 0; i--)
            {
                var child = ((ViewGroup)view).GetChildAt(i);
                if (((ViewGroup)view).ShowsChild(child) && Touched(child, target, byText) is View found) return found;
            }
            return byText && view.HasClickHandlers && Holds(view, target) ? view : null;
        }

        static bool Holds(View view, string text) => view.Visibility == ViewStates.Visible
            && ((view as TextView)?.Text.Trim() == text || view is ViewGroup g && Enumerable.Range(0, g.ChildCount).Any(i => g.ShowsChild(g.GetChildAt(i)) && Holds(g.GetChildAt(i), text)));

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

        /// <summary>`item ID N` taps row N; `item ID N TARGET` taps the view with that id or "text" inside row N.</summary>
        string Item(string arg)
        {
            var parts = arg.Split(' ', 3);
            var list = Find(parts[0]) as AbsListView ?? throw new InvalidOperationException(parts[0] + " is not a list");
            var n = int.Parse(parts[1]);
            if (parts.Length < 3)
                return list.ClickRow(n) ? null : "row " + parts[1] + " of " + parts[0] + " is not there or takes no tap";
            if (n < 0 || n >= list.Rows.Count) return "row " + parts[1] + " of " + parts[0] + " is not there";
            var view = Search(list.Rows[n], parts[2]) ?? throw new InvalidOperationException("no view " + parts[2] + " in row " + n);
            return view.PerformClick() ? null : "nothing happens on tap of " + parts[2];
        }

        /// <summary>`pull ID` pulls the pull-to-refresh layout with that id down: its Refresh, as the gesture.</summary>
        string Pull(string id)
        {
            if (!(Find(id) is AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout layout)) return id + " does not refresh when pulled";
            layout.PullToRefresh();
            return null;
        }

        /// <summary>A date picked in the open picker: Android's date picker (months from 0), else a BetterPickers one.</summary>
        string PickDate(string arg)
        {
            if (!(_thread.Dialogs.LastOrDefault() is DatePickerDialog picker))
            {
                return JavaLibraries.BetterPickers.Picker.Pick("pick-date", arg);
            }
            var date = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            picker.PickDate(date[0], date[1] - 1, date[2]);
            return null;
        }

        /// <summary>The user's photo or video, as the camera or gallery hands it to an open take or pick.</summary>
        string PickFile(string path)
        {
            var media = Plugin.Media.CrossMedia.Current;
            if (!media.IsPicking) return "no take or pick of a photo or video is open";
            if (!System.IO.File.Exists(path)) return "no file " + path;
            media.Deliver(System.IO.Path.GetFullPath(path));
            return null;
        }

        /// <summary>
        /// A push message with the JSON object's keys as its data, as the device's push service hands it over: a messaging
        /// event, with the data as its extras, for the service that the app declares for them.
        /// </summary>
        string Push(string json)
        {
            var data = JsonDocument.Parse(json).RootElement.EnumerateObject()
                .ToDictionary(p => p.Name, p => p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText());
            return Firebase.Messaging.FirebaseMessagingService.Start(_thread.Application, Firebase.Messaging.FirebaseMessagingService.MessagingEvent, data)
                ? null : "the app declares no service for push messages";
        }

        /// <summary>Opens notification N of the shade (as `show` numbers them): its content intent starts.</summary>
        string OpenNotification(string arg)
        {
            KeyValuePair<int, Notification>[] shade;
            lock (_thread.Notifications) shade = _thread.Notifications.ToArray();
            var n = int.Parse(arg);
            if (n < 0 || n >= shade.Length) return "no notification " + n;
            var notification = shade[n].Value;
            if (notification.AutoCancel) _thread.CancelNotification(shade[n].Key);
            if (notification.ContentIntent == null) return "nothing happens on opening notification " + n;
            notification.ContentIntent.Send();
            return null;
        }

        /// <summary>
        /// Opens a link as Android does: starts the activity whose declared intent filter takes that VIEW URL (its scheme,
        /// and its host and path prefix where the filter names them), with the URL as the intent's data.
        /// </summary>
        string OpenLink(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            var activity = _types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => Takes(f, uri)));
            if (activity == null) return "no activity of the app opens " + url;
            _thread.StartActivity(_thread.Application, new Intent(Intent.ActionView, uri) { ComponentType = activity });
            return null;
        }

        static bool Takes(IntentFilterAttribute filter, Android.Net.Uri uri)
        {
            var schemes = (filter.DataSchemes ?? new string[0]).Append(filter.DataScheme).Where(x => x != null);
            var hosts = (filter.DataHosts ?? new string[0]).Append(filter.DataHost).Where(x => x != null);
            return filter.Actions.Contains(Intent.ActionView) && filter.Categories?.Contains(Intent.CategoryBrowsable) == true
                && schemes.Contains(uri.Scheme, StringComparer.OrdinalIgnoreCase)
                && (!hosts.Any() || hosts.Contains(uri.Host, StringComparer.OrdinalIgnoreCase))
                && (filter.DataPathPrefix == null || (uri.Path ?? "").StartsWith(filter.DataPathPrefix, StringComparison.Ordinal));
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
            lock (_thread.Notifications)
            {
                int i = 0;
                foreach (var n in _thread.Notifications.Values) sb.AppendLine($"notification [{i++}]: {n}");
            }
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
