// Stands in for Android.App and Android.Content: contexts, the application, activities,
// services, intents, dialogs, toasts, shared preferences and the manifest attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        internal static Device Device => Device.Current;
        public Resources Resources => Device.Resources;
        public AssetManager Assets => Device.Assets;
        public Context ApplicationContext => Device.App;
        public string GetString(int resId) => Resources.GetString(resId);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual void StartActivity(Intent intent) => Device.StartActivity(intent);
        public ComponentName StartService(Intent service) => Device.StartService(service);
    }

    public class ComponentName : Java.Lang.Object
    {
        internal ComponentName(Type type) { ClassName = type.FullName; }
        public string ClassName { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraHtmlText = "android.intent.extra.HTML_TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();
        internal readonly List<string> Categories = new List<string>();
        internal Type Component { get; private set; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }

        public Intent() { }
        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;
        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString()
        {
            static string Short(string s) => s?.Replace("android.intent.action.", "").Replace("android.intent.extra.", "").Replace("android.intent.category.", "");
            var parts = new List<string> { Component?.FullName ?? Short(Action) ?? "(no action)" };
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add(Type);
            parts.AddRange(Categories.Select(Short));
            parts.AddRange(Extras.Select(e => $"{Short(e.Key)}={(e.Value is Intent ? "[" + e.Value + "]" : "\"" + e.Value + "\"")}"));
            return string.Join(" ", parts);
        }
    }

    public interface IDialogInterface
    {
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
        void Apply();
    }

    // Preferences kept as Android keeps them: shared_prefs/NAME.xml in the app's data folder.
    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly object gate = new object();
        readonly string path;
        readonly Dictionary<string, bool> edits = new Dictionary<string, bool>();

        internal SharedPreferences(string path) { this.path = path; }

        /// <summary>
        /// Only boolean entries are read, and Commit writes back only booleans; Android preferences
        /// also hold strings, ints, floats, longs and string sets.
        /// </summary>
        Dictionary<string, bool> Load() => File.Exists(path)
            ? XDocument.Load(path).Root.Elements("boolean").ToDictionary(e => (string)e.Attribute("name"), e => (bool)e.Attribute("value"))
            : new Dictionary<string, bool>();

        /// <summary>
        /// Each read loads the XML file again, where Android reads the file once and answers from
        /// memory.
        /// </summary>
        public bool GetBoolean(string key, bool defValue) { lock (gate) return Load().TryGetValue(key, out var v) ? v : defValue; }
        public ISharedPreferencesEditor Edit() => new SharedPreferences(path);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) { edits[key] = value; return this; }
        /// <summary>
        /// Apply writes the file at once on the calling thread, where Android's apply updates
        /// memory at once and writes to disk in the background.
        /// </summary>
        public void Apply() => Commit();

        public bool Commit()
        {
            lock (gate)
            {
                var all = Load();
                foreach (var e in edits) all[e.Key] = e.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XElement("map", all.Select(e => new XElement("boolean", new XAttribute("name", e.Key), new XAttribute("value", e.Value ? "true" : "false")))).Save(path);
                // Commit returns true every time in this stub; Android's commit returns false when
                // the write fails.
                return true;
            }
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    public class Application : Context
    {
        public Application(IntPtr javaReference, JniHandleOwnership transfer) { }
    }

    public class Activity : Context
    {
        // Lifecycle states, in order.
        internal const int Created = 1, Started = 2, Resumed = 3, Destroyed = 0;
        internal int State = -1;
        internal readonly FrameLayout Content;

        public Activity() { Content = new FrameLayout(this); }

        public Application Application => Device.App;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        internal string Label => GetType().GetCustomAttributes(typeof(ActivityAttribute), true).Cast<ActivityAttribute>().FirstOrDefault()?.Label ?? "";

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content, true);
        }

        public View FindViewById(int id) => Content.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void Finish() => Device.Post(() => Device.FinishActivity(this));

        // The device drives the lifecycle through these; fragment hosts add their fragments.
        internal virtual void PerformCreate() { State = Created; OnCreate(null); }
        internal virtual void PerformStart() { State = Started; OnStart(); }
        internal virtual void PerformResume() { State = Resumed; OnResume(); }
        internal virtual void PerformPause() { State = Started; OnPause(); }
        internal virtual void PerformStop() { State = Created; OnStop(); }
        internal virtual void PerformDestroy() { State = Destroyed; OnDestroy(); }
    }

    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public abstract class Service : Context
    {
        public Application Application => Device.App;
        public abstract Android.OS.IBinder OnBind(Intent intent);
        /// <summary>
        /// The default here is NotSticky, where Android's Service returns START_STICKY by default.
        /// </summary>
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.NotSticky;
    }

    // Work runs one intent at a time on a worker thread; the service stops when none is left.
    public abstract class IntentService : Service
    {
        readonly Queue<Intent> pending = new Queue<Intent>();
        bool working;

        protected abstract void OnHandleIntent(Intent intent);

        // As on Android, an intent service cannot be bound.
        public override Android.OS.IBinder OnBind(Intent intent) => null;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            lock (pending)
            {
                pending.Enqueue(intent);
                if (working) return StartCommandResult.NotSticky;
                working = true;
            }
            Device.RunWorker(() =>
            {
                while (true)
                {
                    Intent next;
                    lock (pending)
                    {
                        if (pending.Count == 0) { working = false; Device.Post(() => Device.StopService(this)); return; }
                        next = pending.Dequeue();
                    }
                    try { OnHandleIntent(next); } catch (Exception e) { Device.Report(e); }
                }
            });
            return StartCommandResult.NotSticky;
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly Context Context;
        internal string Title;
        internal View ContentView;
        internal bool Cancelable = true;
        internal bool Showing;
        internal Android.Support.V4.App.DialogFragment Owner;

        public Dialog(Context context) { Context = context; }

        public void SetTitle(int titleId) => Title = Context.GetString(titleId);
        public void SetContentView(View view) => ContentView = view;
        public T FindViewById<T>(int id) where T : View => (T)ContentView?.FindViewById(id);

        public void Show()
        {
            if (Showing) return;
            Showing = true;
            Context.Device.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            if (!Showing) return;
            Showing = false;
            Context.Device.Dialogs.Remove(this);
            Owner?.OnDismiss(this);
        }

        internal virtual IEnumerable<string> Describe()
        {
            yield return "dialog" + (Title != null ? $" \"{Title}\"" : "");
        }

        internal virtual string ButtonLine => null;
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context) { }

        internal static readonly string[] ButtonNames = { "", "positive", "negative", "neutral" };

        // A button calls its handler, then the dialog dismisses itself.
        internal void Press(int which)
        {
            Buttons.TryGetValue(which, out var button);
            button.Handler?.Invoke(this, new DialogClickEventArgs(-which));
            Dismiss();
        }

        internal override IEnumerable<string> Describe()
        {
            foreach (var line in base.Describe()) yield return line;
            if (Message != null) yield return $"message \"{Message}\"";
        }

        internal override string ButtonLine => Buttons.Count > 0 ? "buttons: " + string.Join("  ", Buttons.Select(b => $"[{ButtonNames[b.Key]}: {b.Value.Text}]")) : null;

        public class Builder
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(int titleId) { dialog.SetTitle(titleId); return this; }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.ContentView = view; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(1, textId, handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(2, textId, handler);
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(3, textId, handler);
            public AlertDialog Create() => dialog;

            Builder Button(int which, int textId, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons[which] = (dialog.Context.GetString(textId), handler);
                return this;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        public void SetMessage(string message) => Message = message;
        public void SetCancelable(bool flag) => Cancelable = flag;

        internal override IEnumerable<string> Describe()
        {
            yield return $"progress{(Indeterminate ? " (spinning)" : "")} \"{Message}\"";
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }

        readonly IOnDateSetListener listener;
        readonly DatePicker picker;

        public DatePickerDialog(Context context, IOnDateSetListener callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            listener = callBack;
            picker = new DatePicker(context) { Date = new DateTime(year, monthOfYear + 1, dayOfMonth) };
            ContentView = picker;
            Buttons[1] = (context.GetString(Android.Resource.String.Ok), (s, e) => SetDate(picker.Date));
            Buttons[2] = (context.GetString(Android.Resource.String.Cancel), null);
        }

        // Setting a date calls the listener with an Android month (0 to 11).
        internal void SetDate(DateTime date)
        {
            picker.Date = date;
            listener?.OnDateSet(picker, date.Year, date.Month - 1, date.Day);
        }

        internal override IEnumerable<string> Describe()
        {
            yield return $"date picker {picker.Date:yyyy-MM-dd}";
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The duration is ignored and the text is only handed to Device.AddToast, where Android
        /// shows the toast for a short or long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() => Device.Current.AddToast(text);
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        /// <summary>
        /// The file name comes from the app assembly's name, lowercased, where Android builds it
        /// from the package name.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            new SharedPreferences(Path.Combine(Device.Current.DataFolder, "shared_prefs", Device.Current.Package.App.GetName().Name.ToLowerInvariant() + "_preferences.xml"));
    }
}
