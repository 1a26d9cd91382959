// Stands in for the phone: it installs the app from its assembly, runs one main thread (a
// looper that is the SynchronizationContext there), starts activities and services as Android
// does, records what leaves the app (toasts, intents for other apps), reads the screen and
// runs the user's commands (see DESIGN.md, "Device commands").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android
{
    public class Device
    {
        // The main loop's context: posts go on the device's queue; async void methods are counted.
        class MainLoop : SynchronizationContext
        {
            readonly Device device;
            public MainLoop(Device device) { this.device = device; }
            public override void Post(SendOrPostCallback d, object state) => device.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => device.Invoke(() => { d(state); return 0; });
            public override void OperationStarted() => device.Count(1);
            public override void OperationCompleted() => device.Count(-1);
            public override SynchronizationContext CreateCopy() => this;
        }

        // A service worker's context: continuations run on the thread pool, counted until done.
        class Worker : SynchronizationContext
        {
            readonly Device device;
            public Worker(Device device) { this.device = device; }
            public override void Post(SendOrPostCallback d, object state) => device.RunWorker(() => d(state));
            public override void OperationStarted() => device.Count(1);
            public override void OperationCompleted() => device.Count(-1);
            public override SynchronizationContext CreateCopy() => this;
        }

        public static Device Current { get; private set; }

        readonly object gate = new object();
        readonly Queue<Action> queue = new Queue<Action>();
        readonly Thread thread;
        int busy;
        bool stopping;
        int toastsShown, intentsShown;
        readonly List<Activity> stack = new List<Activity>();
        readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        int startId;

        internal readonly PackageManager Package;
        public readonly string DataFolder;
        internal readonly Resources Resources;
        internal readonly AssetManager Assets;
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal Application App;

        public List<string> Toasts { get; } = new List<string>();
        public List<Intent> Intents { get; } = new List<Intent>();
        public List<Exception> Errors { get; } = new List<Exception>();
        public bool Finished { get; private set; }
        public Activity CurrentActivity => stack.LastOrDefault();

        public Device(Assembly app, string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            // The app's personal folder (SpecialFolder.Personal) is HOME/Documents on Linux, and
            // .NET answers it only when the folder exists.
            Directory.CreateDirectory(Path.Combine(DataFolder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", DataFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(DataFolder, ".config"));
            Current = this;
            Package = new PackageManager(app);
            Resources = new Resources(Package);
            Assets = new AssetManager(Path.Combine(Package.Folder, "Assets"));
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
        }

        // Like the launcher icon: the application object first, then the main activity.
        public void Start()
        {
            thread.Start();
            Post(() =>
            {
                App = (Application)Activator.CreateInstance(Package.ApplicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                Launch(new Intent(App, Package.Launcher));
            });
            WaitIdle();
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainLoop(this));
            while (true)
            {
                Action action;
                lock (gate)
                {
                    while (queue.Count == 0 && !stopping) Monitor.Wait(gate);
                    if (stopping) return;
                    action = queue.Dequeue();
                    busy++;
                }
                // An exception from a posted action is recorded and the loop goes on, where on
                // Android an uncaught exception on the main thread ends the app's process.
                try { action(); }
                catch (Exception e) { Report(e); }
                finally { Count(-1); }
            }
        }

        internal void Post(Action action)
        {
            lock (gate)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(gate);
            }
        }

        internal void Count(int delta)
        {
            lock (gate)
            {
                busy += delta;
                Monitor.PulseAll(gate);
            }
        }

        // Runs on the main loop and waits for the answer.
        T Invoke<T>(Func<T> f)
        {
            if (Thread.CurrentThread == thread) return f();
            T result = default;
            ExceptionDispatchInfo error = null;
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e); }
                finally { done.Set(); }
            });
            done.Wait();
            error?.Throw();
            return result;
        }

        // Work off the main thread (service workers, downloads), counted until it ends.
        internal void RunWorker(Action work)
        {
            Count(1);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                SynchronizationContext.SetSynchronizationContext(new Worker(this));
                // A worker's exception is also only recorded, where on Android an uncaught
                // exception on a background thread ends the process too.
                try { work(); }
                catch (Exception e) { Report(e); }
                finally { Count(-1); }
            });
        }

        internal void Track(Func<Task> work)
        {
            Count(1);
            Task.Run(work).ContinueWith(t =>
            {
                if (t.Exception != null) Report(t.Exception.GetBaseException());
                Count(-1);
            });
        }

        internal void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            lock (Errors) Errors.Add(e);
            Console.Error.WriteLine("error: " + e);
        }

        // Waits until the queue is empty and nothing counted (async void methods, service
        // workers, image downloads) is still running.
        public void WaitIdle()
        {
            var deadline = DateTime.UtcNow.AddMinutes(3);
            lock (gate)
                while ((queue.Count > 0 || busy > 0) && !stopping)
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(gate, left))
                    {
                        Report(new TimeoutException("the app is still busy after 3 minutes"));
                        return;
                    }
                }
        }

        internal void AddToast(string text) { lock (Toasts) Toasts.Add(text); }

        // An intent naming an app activity starts it; any other goes to another app, recorded here.
        internal void StartActivity(Intent intent)
        {
            // Android would also match an intent with no component against the app's own
            // activities, and would throw ActivityNotFoundException when nothing handles it; here
            // every such intent is only recorded.
            if (intent.Component != null && typeof(Activity).IsAssignableFrom(intent.Component)) Post(() => Launch(intent));
            else lock (Intents) Intents.Add(intent);
        }

        void Launch(Intent intent)
        {
            var top = CurrentActivity;
            top?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            stack.Add(activity);
            activity.PerformCreate();
            activity.PerformStart();
            activity.PerformResume();
            top?.PerformStop();
        }

        internal void FinishActivity(Activity activity)
        {
            if (!stack.Contains(activity)) return;
            if (activity == CurrentActivity)
            {
                activity.PerformPause();
                stack.Remove(activity);
                var below = CurrentActivity;
                if (below != null)
                {
                    if (below.State < Activity.Started) below.PerformStart();
                    below.PerformResume();
                }
                activity.PerformStop();
            }
            else
            {
                stack.Remove(activity);
                if (activity.State >= Activity.Started) activity.PerformStop();
            }
            activity.PerformDestroy();
            if (stack.Count == 0) Finished = true;
        }

        // A service is made once; each start calls OnStartCommand on the main loop.
        internal ComponentName StartService(Intent intent)
        {
            var type = intent.Component;
            // Android returns null for an explicit component it cannot find and resolves implicit
            // intents; this stub throws ArgumentException for both.
            if (type == null || !typeof(Service).IsAssignableFrom(type)) throw new ArgumentException("Not a service of the app: " + intent);
            Post(() =>
            {
                if (!services.TryGetValue(type, out var service)) services[type] = service = (Service)Activator.CreateInstance(type);
                // The start mode that OnStartCommand returns is ignored; Android uses it to decide
                // whether to restart a killed service, and no service is killed here.
                service.OnStartCommand(intent, 0, ++startId);
            });
            return new ComponentName(type);
        }

        internal void StopService(Service service)
        {
            if (services.TryGetValue(service.GetType(), out var s) && s == service) services.Remove(service.GetType());
        }

        Dialog TopDialog => Dialogs.LastOrDefault(d => d.Context == CurrentActivity);

        // What a person sees: the top dialog, then the activity's views.
        IEnumerable<View> Roots()
        {
            if (TopDialog?.ContentView != null) yield return TopDialog.ContentView;
            if (CurrentActivity != null) yield return CurrentActivity.Content;
        }

        static IEnumerable<View> Visible(View v) =>
            v.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : new[] { v }.Concat(v.Shown.ToList().SelectMany(Visible));

        public T Find<T>(string id) where T : View => Invoke(() => Roots().SelectMany(Visible).OfType<T>().FirstOrDefault(v => Package.IdName(v.Id) == id));

        public string Screen()
        {
            // Drawing once lets the rows start their work (images); the screen is read when it settles.
            Invoke(() => Roots().SelectMany(Visible).Count());
            WaitIdle();
            return Invoke(Draw);
        }

        string Draw()
        {
            var sb = new StringBuilder();
            var activity = CurrentActivity;
            if (activity == null) sb.AppendLine("(no activity: the app has ended)");
            else
            {
                sb.AppendLine("activity " + activity.GetType().Name);
                if (activity is ActionBarActivity ab)
                {
                    var bar = ab.SupportActionBar;
                    sb.AppendLine($"action bar \"{(bar.ShowTitle ? bar.Title : "")}\"" + (bar.Background != null ? " background " + bar.Background : ""));
                    if (bar.NavigationMode == (int)ActionBarNavigationMode.Tabs)
                        sb.AppendLine("tabs: " + string.Join("  ", bar.Tabs.Select((t, i) => t == bar.Selected ? $"[{i}: {t.Text}]*" : $"[{i}: {t.Text}]")));
                }
                if (activity is FragmentActivity fa && fa.Menu.Items.Count > 0)
                    sb.AppendLine("options: " + string.Join("  ", fa.Menu.Items.Select(i => $"[{Package.IdName(i.ItemId)}: {i.Title}]")));
                foreach (var v in activity.Content.Shown) Draw(v, 0, null, sb);
            }
            var dialog = TopDialog;
            if (dialog != null)
            {
                foreach (var line in dialog.Describe()) sb.AppendLine("| " + line);
                if (dialog.ContentView != null && !(dialog is DatePickerDialog)) Draw(dialog.ContentView, 1, null, sb, "| ");
                if (dialog.ButtonLine != null) sb.AppendLine("| " + dialog.ButtonLine);
            }
            lock (Toasts) foreach (var t in Toasts.Skip(toastsShown)) sb.AppendLine($"toast \"{t}\"");
            lock (Intents) foreach (var i in Intents.Skip(intentsShown)) sb.AppendLine("intent " + i);
            toastsShown = Toasts.Count;
            intentsShown = Intents.Count;
            return sb.ToString().TrimEnd('\n');
        }

        void Draw(View v, int depth, int? row, StringBuilder sb, string prefix = "")
        {
            if (v.Visibility != ViewStates.Visible) return;
            var indent = prefix + new string(' ', depth * 2);
            var lines = v.Describe().Split('\n');
            var state = v.Parent is ListView list && row is int r && list.IsItemChecked(r) ? " (checked)" : "";
            sb.AppendLine(indent + (row != null ? $"{row}: " : "") + lines[0] + state);
            foreach (var line in lines.Skip(1)) sb.AppendLine(indent + "    " + line);
            var children = v.Shown.ToList();
            for (int i = 0; i < children.Count; i++) Draw(children[i], depth + 1, v is AdapterView ? i : (int?)null, sb, prefix);
        }

        // One command of DESIGN.md's table; waits until the app is idle and returns what it prints.
        public string Run(string commandLine)
        {
            var words = commandLine.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            string result;
            try
            {
                switch (words[0])
                {
                    case "screen": return Screen();
                    case "quit": Quit(); return "";
                    default: result = Invoke(() => Do(words)); break;
                }
            }
            catch (Exception e)
            {
                result = "error: " + e.Message;
            }
            WaitIdle();
            return result;
        }

        string Do(string[] w)
        {
            string Arg(int i) => i < w.Length ? w[i] : throw new ArgumentException($"{w[0]}: missing argument");
            int Number(int i) => int.TryParse(Arg(i), out var n) ? n : throw new ArgumentException($"{w[0]}: {Arg(i)} is not a number");
            T View<T>(string id) where T : View => Find<T>(id) ?? throw new ArgumentException($"no view {id}");
            var activity = CurrentActivity ?? throw new InvalidOperationException("the app has ended");
            switch (w[0])
            {
                case "tap":
                    var tapped = View<View>(Arg(1));
                    if (!tapped.Enabled) return $"error: {Arg(1)} is disabled";
                    tapped.Tap();
                    break;
                case "row":
                    // "row N" alone: the first list shown (top dialog first), for lists without an id.
                    if (w.Length == 2) (Roots().SelectMany(Visible).OfType<AdapterView>().FirstOrDefault() ?? throw new ArgumentException("no list")).ClickRow(Number(1));
                    else View<AdapterView>(Arg(1)).ClickRow(Number(2));
                    break;
                case "type":
                    View<EditText>(Arg(1)).Text = w.Length > 2 ? w[2] : "";
                    break;
                case "pick":
                    var spinner = View<Spinner>(Arg(1));
                    var n = Number(2);
                    if (spinner.Adapter == null || n < 0 || n >= spinner.Adapter.Count) return $"error: {Arg(1)} has no item {n}";
                    spinner.SelectedItemPosition = n;
                    break;
                case "button":
                    var which = Array.IndexOf(AlertDialog.ButtonNames, Arg(1));
                    if (!(TopDialog is AlertDialog alert) || which < 1 || !alert.Buttons.ContainsKey(which)) return $"error: no {Arg(1)} button";
                    alert.Press(which);
                    break;
                case "date":
                    if (!(TopDialog is DatePickerDialog picker)) return "error: no date picker";
                    picker.SetDate(DateTime.ParseExact(Arg(1), "yyyy-MM-dd", null));
                    picker.Dismiss();
                    break;
                case "option":
                    if (!(activity is FragmentActivity host)) return "error: no options menu";
                    var item = Arg(1) == "home" ? new MenuItem(PackageManager.HomeId, "home") : host.Menu.Items.FirstOrDefault(i => Package.IdName(i.ItemId) == Arg(1));
                    if (item == null) return $"error: no option {Arg(1)}";
                    host.SelectOption(item);
                    break;
                case "tab":
                    var bar = (activity as ActionBarActivity)?.SupportActionBar;
                    var tab = Number(1);
                    if (bar == null || bar.NavigationMode != (int)ActionBarNavigationMode.Tabs || tab < 0 || tab >= bar.Tabs.Count) return $"error: no tab {tab}";
                    bar.Select(bar.Tabs[tab]);
                    break;
                case "drawer":
                    var drawer = Visible(activity.Content).OfType<DrawerLayout>().FirstOrDefault();
                    if (drawer?.Drawer == null) return "error: no drawer";
                    if (Arg(1) == "open") drawer.OpenDrawer(drawer.Drawer);
                    else if (Arg(1) == "close") drawer.CloseDrawers();
                    else return "error: drawer open|close";
                    break;
                case "map":
                    var map = Roots().SelectMany(Visible).OfType<Android.Gms.Maps.MapView>().FirstOrDefault(m => m.Map != null);
                    if (map == null) return "error: no map";
                    map.Map.Tap();
                    break;
                case "link":
                    var web = Roots().SelectMany(Visible).OfType<WebView>().FirstOrDefault(v => v.Html != null && v.Html.Contains(Arg(1)));
                    if (web == null) return $"error: no link {Arg(1)}";
                    web.FollowLink(Arg(1));
                    break;
                case "back":
                    Back(activity);
                    break;
                case "service":
                    var type = Package.FindType(Arg(1));
                    if (type == null || !typeof(Service).IsAssignableFrom(type)) return $"error: no service {Arg(1)}";
                    App.StartService(new Intent(App, type));
                    break;
                default:
                    return $"error: unknown command {w[0]}";
            }
            return "";
        }

        // Back closes a dialog (if it may be cancelled), then an open drawer, then the last
        // fragment transaction, then the activity.
        void Back(Activity activity)
        {
            var dialog = TopDialog;
            if (dialog != null)
            {
                // Android cancels the dialog on back, firing its cancel listener before it
                // dismisses; the stub calls Dismiss, not a cancel.
                if (dialog.Cancelable) dialog.Dismiss();
                return;
            }
            var drawer = Visible(activity.Content).OfType<DrawerLayout>().FirstOrDefault(d => d.AnyOpen);
            if (drawer != null) drawer.CloseDrawers();
            else if (!(activity is FragmentActivity fa && fa.SupportFragmentManager.Pop())) FinishActivity(activity);
        }

        // Stops the app: its activities are destroyed, top first, and the main loop ends.
        public void Quit()
        {
            if (!thread.IsAlive) return;
            try
            {
                Invoke(() =>
                {
                    while (CurrentActivity != null) FinishActivity(CurrentActivity);
                    return 0;
                });
            }
            catch (Exception e) { Report(e); }
            Finished = true;
            lock (gate)
            {
                stopping = true;
                Monitor.PulseAll(gate);
            }
            thread.Join();
        }
    }
}
