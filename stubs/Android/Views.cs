// Stands in for Android.Views (View, ViewGroup, LayoutInflater, menus) and the plain widgets of
// Android.Widget and Android.Webkit: they keep the state a person would see, and describe it
// for the device's screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Views
{
    /// <summary>
    /// Builds a tree of views from layout XML and keeps only what a person would see: text, images,
    /// visibility, enabled state, and selected or checked rows. LayoutInflater reads an element
    /// from the device's package and makes each view through its (Context, IAttributeSet)
    /// constructor. It then attaches children through AddView, which sets Parent. Tap walks up
    /// through Parent to the first clickable view, or passes the touch to an enclosing AdapterView
    /// as a row click. Adapter-backed lists ask the adapter for their rows again each time Shown is
    /// read, reusing the earlier view at a position when its view type is unchanged.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { ActionBar = 8 }
    [Flags] public enum GravityFlags { Left = 3, Start = 8388611 }

    // The attributes of one layout element, read by the views' (Context, IAttributeSet) constructors.
    internal class Attributes : IAttributeSet
    {
        readonly XElement element;
        readonly Context context;
        internal Attributes(XElement element, Context context) { this.element = element; this.context = context; }
        internal string Raw(string name) => (string)element.Attribute(PackageManager.Android + name);

        // Literal text, or the text of a @string reference.
        internal string Text(string name)
        {
            var value = Raw(name);
            return value != null && value.StartsWith("@") ? context.GetString(Device.Current.Package.Reference(value)) : value;
        }
    }

    public class View : Java.Lang.Object
    {
        EventHandler click;
        internal ViewGroup Parent;
        internal Drawable Background;

        public View(Context context, IAttributeSet attrs = null)
        {
            Context = context;
            // Only id and visibility are read from the layout here, so android:enabled,
            // android:clickable, android:background and other view attributes have no effect,
            // unlike Android, whose View constructor applies them.
            if (attrs is Attributes a)
            {
                if (a.Raw("id") != null) Id = Device.Current.Package.Reference(a.Raw("id"), true);
                Visibility = a.Raw("visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
            }
        }

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public Java.Lang.Object Tag { get; set; }

        public event EventHandler Click
        {
            add { click += value; Clickable = true; }
            remove { click -= value; }
        }

        public void SetBackgroundResource(int resid) => Background = Resources.GetDrawable(resid);

        public bool Post(Action action)
        {
            Device.Current.Post(action);
            return true;
        }

        public View FindViewById(int id) => Id == id ? this : Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        // Every child, for lookups; Shown: what a person sees now.
        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();
        internal virtual IEnumerable<View> Shown => Children;

        // A tap goes to the first clickable view from here up; inside a list it clicks the row.
        internal void Tap()
        {
            for (var v = this; v != null; v = v.Parent)
            {
                if (v.Clickable)
                {
                    if (v.Enabled) v.click?.Invoke(v, EventArgs.Empty);
                    return;
                }
                if (v.Parent is Android.Widget.AdapterView list && list.PositionOf(v) is int p && p >= 0)
                {
                    list.ClickRow(p);
                    return;
                }
            }
        }

        internal virtual string Describe()
        {
            var name = Device.Current.Package.IdName(Id);
            var states = new List<string>();
            if (!Enabled) states.Add("disabled");
            return GetType().Name + (name != null ? " #" + name : "") + Details() + string.Concat(states.Select(s => $" ({s})"));
        }

        internal virtual string Details() => "";
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Views = new List<View>();
        public ViewGroup(Context context, IAttributeSet attrs = null) : base(context, attrs) { }

        public void AddView(View child)
        {
            // Android throws when the child already has a parent; here the child is quietly moved
            // from its old parent to this one.
            child.Parent?.RemoveView(child);
            Views.Add(child);
            child.Parent = this;
        }

        internal void RemoveView(View child)
        {
            if (Views.Remove(child)) child.Parent = null;
        }

        internal void RemoveAllViews() { foreach (var v in Views.ToList()) RemoveView(v); }
        internal override IEnumerable<View> Children => Views;
    }

    public class LayoutInflater : Java.Lang.Object
    {
        internal LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = Device.Current.Package.Layout(resource);
            if (element.Name.LocalName == "merge")
            {
                // Android throws InflateException here and for a class it cannot load; this code
                // throws InvalidOperationException in both cases.
                if (root == null || !attachToRoot) throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                foreach (var child in element.Elements()) root.AddView(Create(child, root));
                return root;
            }
            var view = Create(element, root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        static readonly Dictionary<string, Type> known = new Dictionary<string, Type>
        {
            ["android.support.v4.widget.DrawerLayout"] = typeof(Android.Support.V4.Widget.DrawerLayout),
            ["com.google.android.gms.maps.MapView"] = typeof(Android.Gms.Maps.MapView),
            ["WebView"] = typeof(Android.Webkit.WebView),
            ["View"] = typeof(View),
        };

        View Create(XElement element, ViewGroup parent)
        {
            var name = element.Name.LocalName;
            var attrs = new Attributes(element, Context);
            if (name == "fragment")
            {
                var host = Context as Android.Support.V4.App.FragmentActivity
                    ?? throw new InvalidOperationException("a <fragment> needs a FragmentActivity to inflate in");
                var className = attrs.Raw("name") ?? (string)element.Attribute("class");
                var id = attrs.Raw("id") != null ? Device.Current.Package.Reference(attrs.Raw("id"), true) : -1;
                return host.SupportFragmentManager.Inflated(className, id, (string)element.Attribute(PackageManager.Android + "tag"), parent);
            }
            var type = known.GetValueOrDefault(name)
                ?? (name.Contains('.') ? Device.Current.Package.FindType(name) : typeof(View).Assembly.GetType("Android.Widget." + name))
                ?? throw new InvalidOperationException($"Error inflating class {name}: the stand-in has no such view");
            var view = (View)Activator.CreateInstance(type, Context, attrs);
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(child, group));
            return view;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu
    {
        void Clear();
    }

    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        internal string Title { get; }
    }

    internal class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public void Clear() => Items.Clear();
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        internal MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            // Every item element goes into one flat list, items of submenus included, with only
            // its id and title; Android also builds groups and submenus and reads icons, ordering
            // and showAsAction.
            foreach (var item in Device.Current.Package.Menu(menuRes).Descendants("item"))
            {
                var attrs = new Attributes(item, context);
                ((Menu)menu).Items.Add(new MenuItem(Device.Current.Package.Reference(attrs.Raw("id"), true), attrs.Text("title")));
            }
        }
    }
}

namespace Android.Widget
{
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public class TextView : View
    {
        public TextView(Context context, IAttributeSet attrs = null) : base(context, attrs)
        {
            if (attrs is Attributes a)
            {
                Text = a.Text("text") ?? "";
                Hint = a.Text("hint");
            }
        }

        public string Text { get; set; } = "";
        public string Hint { get; set; }
        public Typeface Typeface { get; set; }
        internal Color? TextColor;
        internal Drawable[] Compound = new Drawable[4];

        public void SetText(int resid) => Text = Context.GetString(resid);
        public void SetHint(int resid) => Hint = Context.GetString(resid);
        public void SetTextColor(Color color) => TextColor = color;
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => Compound = new[] { left, top, right, bottom };

        internal override string Details()
        {
            var s = $" \"{Text}\"";
            if (string.IsNullOrEmpty(Text) && Hint != null) s += $" hint \"{Hint}\"";
            var icons = Compound.Where(d => d != null).Select(d => d.ToString()).ToList();
            return icons.Count > 0 ? s + " icons " + string.Join(",", icons) : s;
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs = null) : base(context, attrs) { Clickable = true; }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        internal override string Details() => Hint != null ? $" \"{Text}\" hint \"{Hint}\"" : $" \"{Text}\"";
    }

    public class ImageView : View
    {
        internal string Image;
        internal string PendingUrl;

        public ImageView(Context context, IAttributeSet attrs = null) : base(context, attrs)
        {
            if (attrs is Attributes a && a.Raw("src") != null) Image = Resources.GetDrawable(Device.Current.Package.Reference(a.Raw("src"))).ToString();
        }

        public void SetImageResource(int resId) => Image = Resources.GetDrawable(resId).ToString();

        internal override string Details() => Image != null ? " image " + Image : " (no image)";
    }

    public class DatePicker : View
    {
        public DatePicker(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        internal DateTime Date;
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
    }

    public class ViewFlipper : FrameLayout
    {
        public ViewFlipper(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        /// <summary>
        /// Android wraps an out-of-range value, so past the end gives 0 and below zero gives the
        /// last child; here the value is kept as given and Shown then yields no child.
        /// </summary>
        public int DisplayedChild { get; set; }
        internal override IEnumerable<View> Shown => Views.Skip(DisplayedChild).Take(1);
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Invalidated;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int ViewTypeCount => 1;
        public virtual int GetItemViewType(int position) => 0;
        // Rows are drawn again from the adapter whenever the screen is read, so a change needs no work.
        public void NotifyDataSetChanged() { }
        public void NotifyDataSetInvalidated() => Invalidated?.Invoke();
    }

    public class ArrayAdapter : BaseAdapter
    {
        class Holder : Java.Lang.Object
        {
            internal readonly object Value;
            internal Holder(object value) { Value = value; }
        }

        internal readonly List<object> Items = new List<object>();
        readonly int resource, textViewId;

        internal ArrayAdapter(Context context, int resource, int textViewResourceId, IEnumerable<object> objects)
        {
            Context = context;
            this.resource = resource;
            textViewId = textViewResourceId;
            if (objects != null) Items.AddRange(objects);
        }

        public Context Context { get; }
        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object ?? new Holder(Items[position]);
        public override long GetItemId(int position) => position;
        public void Clear() => Items.Clear();

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(resource, parent, false);
            var text = textViewId == 0 ? view as TextView : view.FindViewById<TextView>(textViewId);
            if (text == null) throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = Items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource, 0, null) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) : base(context, resource, textViewResourceId, null) { }
        /// <summary>
        /// The array is copied into a growable list, so Add works here; on Android this constructor
        /// wraps the array in a fixed-size list, and add throws UnsupportedOperationException.
        /// </summary>
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, 0, objects.Cast<object>()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects) : base(context, resource, textViewResourceId, objects.Cast<object>()) { }

        public void Add(T item) => Items.Add(item);
        public new T GetItem(int position) => (T)Items[position];
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        BaseAdapter adapter;
        List<View> rows = new List<View>();
        List<int> rowTypes = new List<int>();
        internal readonly List<View> Headers = new List<View>();

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Invalidated -= Forget;
                adapter = value;
                if (adapter != null) adapter.Invalidated += Forget;
                Forget();
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        void Forget() { rows = new List<View>(); rowTypes = new List<int>(); }

        // Asks the adapter for every row, handing back the last view drawn at that position when of the same type.
        internal List<View> Rows()
        {
            if (adapter == null) return rows;
            var old = rows;
            var oldTypes = rowTypes;
            Forget();
            for (int i = 0; i < adapter.Count; i++)
            {
                var type = adapter.GetItemViewType(i);
                var view = adapter.GetView(i, i < old.Count && oldTypes[i] == type ? old[i] : null, this);
                view.Parent = this;
                rows.Add(view);
                rowTypes.Add(type);
            }
            return rows;
        }

        internal int PositionOf(View row) => Headers.Contains(row) ? Headers.IndexOf(row) : rows.Contains(row) ? Headers.Count + rows.IndexOf(row) : -1;

        // A click on row N, headers counted first as on Android; a clickable row takes the touch itself.
        internal virtual void ClickRow(int position)
        {
            View view;
            long id = -1;
            if (position < Headers.Count) view = Headers[position];
            else
            {
                var list = Rows();
                var index = position - Headers.Count;
                if (index < 0 || index >= list.Count) throw new ArgumentOutOfRangeException(nameof(position), $"the list has {Headers.Count + list.Count} rows");
                view = list[index];
                id = adapter.GetItemId(index);
            }
            if (view.Clickable) { view.Tap(); return; }
            OnItemClick(position);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
        }

        internal virtual void OnItemClick(int position) { }
        internal override IEnumerable<View> Children => Headers.Concat(rows);
        internal override IEnumerable<View> Shown => Headers.Concat(Rows());
    }

    public class ListView : AdapterView
    {
        readonly HashSet<int> checkedItems = new HashSet<int>();

        public ListView(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public ChoiceMode ChoiceMode { get; set; }

        public void AddHeaderView(View v)
        {
            Headers.Add(v);
            v.Parent = this;
        }

        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.None) return;
            if (value && ChoiceMode == ChoiceMode.Single) checkedItems.Clear();
            if (value) checkedItems.Add(position); else checkedItems.Remove(position);
        }

        public bool IsItemChecked(int position) => checkedItems.Contains(position);
        /// <summary>
        /// In Multiple mode Android toggles the item, so a second click unchecks it; here every
        /// click checks it.
        /// </summary>
        internal override void OnItemClick(int position) => SetItemChecked(position, true);
    }

    public class Spinner : AdapterView
    {
        View shown;
        public Spinner(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        public int SelectedItemPosition { get; internal set; }

        internal override IEnumerable<View> Shown
        {
            get
            {
                if (Adapter == null || Adapter.Count == 0) yield break;
                shown = Adapter.GetView(SelectedItemPosition, shown, this);
                shown.Parent = this;
                yield return shown;
            }
        }

        internal override string Details() => Adapter == null ? "" : $" (item {SelectedItemPosition} of {Adapter.Count})";
    }
}

namespace Android.Webkit
{
    public class WebViewClient : Java.Lang.Object
    {
        // false: the web view loads the page itself.
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    public class WebView : View
    {
        internal string Html, BaseUrl;
        WebViewClient client;

        public WebView(Context context, IAttributeSet attrs = null) : base(context, attrs) { }

        /// <summary>
        /// mimeType, encoding and historyUrl are ignored; the data is kept as given and never
        /// parsed.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            BaseUrl = baseUrl;
            Html = data;
        }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        // A link followed: the client may take it; otherwise the view goes to that page.
        internal void FollowLink(string url)
        {
            if (client != null && client.ShouldOverrideUrlLoading(this, url)) return;
            BaseUrl = url;
            Html = $"(the page at {url})";
        }

        internal override string Details() => (BaseUrl != null ? " base " + BaseUrl : "") + (Html == null ? " (blank)" : "\n" + Html);
    }
}
