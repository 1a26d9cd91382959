// Stands in for the Android Support libraries: v4 fragments (FragmentActivity, Fragment,
// DialogFragment, FragmentManager with its transactions and back stack), the v4 DrawerLayout
// and ActionBarDrawerToggle, and the v7 ActionBarActivity with its ActionBar and tabs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using AView = Android.Views.View;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Activity
    {
        bool menuPending;
        internal Menu Menu = new Menu();

        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }

        public FragmentManager SupportFragmentManager { get; }

        // Fragments follow the activity: created with it, started, resumed, paused, ... destroyed.
        internal override void PerformCreate() { base.PerformCreate(); SupportFragmentManager.MoveAll(Fragment.ActivityCreated); }
        internal override void PerformStart() { base.PerformStart(); SupportFragmentManager.MoveAll(Fragment.Started); }
        internal override void PerformResume() { base.PerformResume(); SupportFragmentManager.MoveAll(Fragment.Resumed); InvalidateMenu(); }
        internal override void PerformPause() { SupportFragmentManager.MoveAll(Fragment.Started); base.PerformPause(); }
        internal override void PerformStop() { SupportFragmentManager.MoveAll(Fragment.ActivityCreated); base.PerformStop(); }
        internal override void PerformDestroy() { SupportFragmentManager.MoveAll(Fragment.None); base.PerformDestroy(); }

        // The options menu is built again, later on the main loop, from the fragments that have one.
        internal void InvalidateMenu()
        {
            if (menuPending) return;
            menuPending = true;
            Device.Post(() =>
            {
                menuPending = false;
                if (State == Destroyed) return;
                var menu = new Menu();
                var inflater = new MenuInflater(this);
                // Only fragments add items here. On Android the activity's own OnCreateOptionsMenu
                // runs first, then each fragment's.
                foreach (var f in MenuFragments) f.OnCreateOptionsMenu(menu, inflater);
                Menu = menu;
            });
        }

        IEnumerable<Fragment> MenuFragments => SupportFragmentManager.Added.Where(f => f.HasOptionsMenu && f.IsAdded).ToList();

        internal void SelectOption(IMenuItem item)
        {
            // The activity's own OnOptionsItemSelected is not consulted here. On Android it gets
            // the item before the fragments do.
            foreach (var f in MenuFragments)
                if (f.OnOptionsItemSelected(item)) return;
        }
    }

    public class Fragment : Java.Lang.Object
    {
        internal const int None = 0, Created = 1, ViewCreated = 2, ActivityCreated = 3, Started = 4, Resumed = 5;
        internal int State;
        internal int ContainerId;
        internal bool FromLayout, InManager;
        bool hasOptionsMenu;

        public FragmentActivity Activity { get; internal set; }
        public Bundle Arguments { get; set; }
        public AView View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded => Activity != null && InManager;

        public Resources Resources => (Activity ?? throw new InvalidOperationException($"Fragment {GetType().Name} not attached to Activity")).Resources;

        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                if (hasOptionsMenu == value) return;
                hasOptionsMenu = value;
                if (IsAdded) Activity.InvalidateMenu();
            }
        }

        public void StartActivity(Intent intent) => (Activity ?? throw new InvalidOperationException($"Fragment {GetType().Name} not attached to Activity")).StartActivity(intent);

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual AView OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnLowMemory() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        // Steps from one lifecycle state to the next, as the FragmentManager asks.
        internal virtual void Up(FragmentManager fm, ViewGroup container)
        {
            switch (State)
            {
                case None:
                    Activity = fm.Activity;
                    OnAttach(fm.Activity);
                    // Every lifecycle callback here gets null for the saved state, so nothing
                    // saved is handed back. Android passes the saved bundle when the fragment is
                    // recreated.
                    OnCreate(null);
                    break;
                case Created:
                    View = OnCreateView(new LayoutInflater(Activity), container, null);
                    if (View != null && container != null && !FromLayout) container.AddView(View);
                    break;
                case ViewCreated: OnActivityCreated(null); break;
                case ActivityCreated: OnStart(); break;
                case Started: OnResume(); break;
            }
            State++;
        }

        internal virtual void Down()
        {
            switch (State)
            {
                case Resumed: OnPause(); State = Started; break;
                case Started: OnStop(); State = ActivityCreated; break;
                case ActivityCreated:
                case ViewCreated:
                    OnDestroyView();
                    View?.Parent?.RemoveView(View);
                    View = null;
                    State = Created;
                    break;
                case Created:
                    OnDestroy();
                    OnDetach();
                    Activity = null;
                    State = None;
                    break;
            }
        }
    }

    public class DialogFragment : Fragment
    {
        bool dismissed;
        public Android.App.Dialog Dialog { get; private set; }

        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new Android.App.Dialog(Activity);

        public void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public void Dismiss()
        {
            if (dismissed) return;
            dismissed = true;
            Dialog?.Dismiss();
            if (Activity != null) Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
        }

        // Called when the dialog goes away, by a button, Back or Dismiss.
        public virtual void OnDismiss(IDialogInterface dialog) => Dismiss();

        internal override void Up(FragmentManager fm, ViewGroup container)
        {
            if (State == Created) { Dialog = OnCreateDialog(null); Dialog.Owner = this; }
            base.Up(fm, null);
            if (State == ActivityCreated && View != null) Dialog.SetContentView(View);
            if (State == Started) Dialog.Show();
        }

        internal override void Down()
        {
            if (State == ActivityCreated || State == ViewCreated)
            {
                dismissed = true;
                Dialog?.Dismiss();
                Dialog = null;
            }
            base.Down();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        public interface IBackStackEntry
        {
            string Name { get; }
        }

        class Record : IBackStackEntry
        {
            public string Name { get; set; }
            public readonly List<(Fragment Added, List<Fragment> Removed)> Ops = new List<(Fragment, List<Fragment>)>();
        }

        internal readonly FragmentActivity Activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<Fragment> active = new List<Fragment>();
        readonly List<Record> stack = new List<Record>();
        int state;

        internal FragmentManager(FragmentActivity activity) { Activity = activity; }

        public event EventHandler BackStackChanged;
        public int BackStackEntryCount => stack.Count;
        public IBackStackEntry GetBackStackEntryAt(int index) => stack[index];
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.Id == id) ?? active.LastOrDefault(f => f.Id == id);
        public Fragment FindFragmentByTag(string tag) => Added.LastOrDefault(f => f.Tag == tag) ?? active.LastOrDefault(f => f.Tag == tag);

        ViewGroup Container(Fragment f) => f.ContainerId == 0 ? null
            : Activity.FindViewById(f.ContainerId) as ViewGroup ?? throw new ArgumentException($"No view found for id 0x{f.ContainerId:x} for fragment {f.GetType().Name}");

        internal void MoveTo(Fragment f, int target)
        {
            while (f.State < target) f.Up(this, f.State == Fragment.Created && !f.FromLayout ? Container(f) : null);
            while (f.State > target) f.Down();
        }

        internal void MoveAll(int target)
        {
            state = target;
            foreach (var f in (target == Fragment.None ? active : Added).ToList()) MoveTo(f, target);
        }

        // A <fragment> of a layout: made, attached and its view created at once; its view takes its id.
        internal AView Inflated(string className, int id, string tag, ViewGroup parent)
        {
            var type = Device.Current.Package.FindType(className) ?? throw new InvalidOperationException("Error inflating class fragment: no class " + className);
            var f = (Fragment)Activator.CreateInstance(type);
            f.FromLayout = true;
            f.Id = id;
            f.ContainerId = parent?.Id ?? 0;
            f.Tag = tag;
            Add(f);
            while (f.State < Fragment.ViewCreated) f.Up(this, parent);
            if (state > f.State) MoveTo(f, state);
            if (f.View == null) throw new InvalidOperationException($"Fragment {className} did not create a view.");
            if (f.View.Id == -1) f.View.Id = id;
            return f.View;
        }

        void Add(Fragment f)
        {
            Added.Add(f);
            if (!active.Contains(f)) active.Add(f);
            f.InManager = true;
        }

        void Remove(Fragment f, bool keep)
        {
            Added.Remove(f);
            f.InManager = false;
            MoveTo(f, keep ? Fragment.Created : Fragment.None);
            if (!keep) active.Remove(f);
        }

        internal void Execute(FragmentTransaction t)
        {
            if (Activity.State == Android.App.Activity.Destroyed) return;
            var record = new Record { Name = t.BackStackName };
            foreach (var (kind, containerId, fragment, tag) in t.Ops)
            {
                var removed = new List<Fragment>();
                if (kind == 'r' || kind == '-')
                {
                    removed = kind == '-' ? new List<Fragment> { fragment } : Added.Where(f => f.ContainerId == containerId && containerId != 0).ToList();
                    foreach (var f in removed) Remove(f, t.ToBackStack);
                }
                if (kind != '-')
                {
                    fragment.ContainerId = containerId;
                    fragment.Id = containerId;
                    fragment.Tag = tag ?? fragment.Tag;
                    Add(fragment);
                    MoveTo(fragment, state);
                }
                record.Ops.Add((kind == '-' ? null : fragment, removed));
            }
            if (t.ToBackStack)
            {
                stack.Add(record);
                BackStackChanged?.Invoke(this, EventArgs.Empty);
            }
            Activity.InvalidateMenu();
        }

        // Back: the last transaction put on the back stack is undone.
        internal bool Pop()
        {
            if (stack.Count == 0) return false;
            var record = stack[^1];
            stack.RemoveAt(stack.Count - 1);
            foreach (var (added, removed) in Enumerable.Reverse(record.Ops))
            {
                if (added != null) Remove(added, false);
                foreach (var f in removed)
                {
                    Add(f);
                    MoveTo(f, state);
                }
            }
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            Activity.InvalidateMenu();
            return true;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        internal readonly List<(char Kind, int ContainerId, Fragment Fragment, string Tag)> Ops = new List<(char, int, Fragment, string)>();
        internal bool ToBackStack;
        internal string BackStackName;
        bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { Ops.Add(('r', containerViewId, fragment, tag)); return this; }
        /// <summary>
        /// Add and Remove are internal here, though they are public in the support library, where
        /// Add also has overloads taking a container id.
        /// </summary>
        internal FragmentTransaction Add(Fragment fragment, string tag) { Ops.Add(('+', 0, fragment, tag)); return this; }
        internal FragmentTransaction Remove(Fragment fragment) { Ops.Add(('-', 0, fragment, null)); return this; }

        public FragmentTransaction AddToBackStack(string name)
        {
            ToBackStack = true;
            BackStackName = name;
            return this;
        }

        // Animations are not played by the stand-in.
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        // As on Android, the transaction runs later on the main loop.
        public int Commit()
        {
            if (committed) throw new InvalidOperationException("commit already called");
            committed = true;
            Device.Current.Post(() => manager.Execute(this));
            // Always returns 0 here. The support library returns the back stack entry's identifier
            // when AddToBackStack was called, and a negative number otherwise.
            return 0;
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        readonly Android.Support.V4.Widget.DrawerLayout drawer;
        internal string Indicator;
        readonly string openText, closeText;

        public ActionBarDrawerToggle(Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            drawer = drawerLayout;
            // The drawable is only loaded and then dropped, while the library's toggle draws it as
            // the home indicator.
            activity.Resources.GetDrawable(drawerImageRes);
            openText = activity.GetString(openDrawerContentDescRes);
            closeText = activity.GetString(closeDrawerContentDescRes);
        }

        public virtual void OnDrawerOpened(AView drawerView) => SyncState();
        public virtual void OnDrawerClosed(AView drawerView) => SyncState();

        // The home indicator tells what choosing it would do.
        public void SyncState() => Indicator = drawer.IsDrawerOpen(drawer.Drawer) ? closeText : openText;
        public void OnConfigurationChanged(Configuration newConfig) => SyncState();

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != PackageManager.HomeId) return false;
            if (drawer.IsDrawerOpen(drawer.Drawer)) drawer.CloseDrawer(drawer.Drawer); else drawer.OpenDrawer(drawer.Drawer);
            return true;
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        /// <summary>
        /// Has only two callbacks here. The library's listener also has OnDrawerSlide and
        /// OnDrawerStateChanged.
        /// </summary>
        public interface IDrawerListener
        {
            void OnDrawerOpened(AView drawerView);
            void OnDrawerClosed(AView drawerView);
        }

        readonly HashSet<AView> open = new HashSet<AView>();
        IDrawerListener listener;
        internal int Shadow;

        public DrawerLayout(Context context, IAttributeSet attrs = null) : base(context, attrs) { }

        // The first child is the content, the others are drawers.
        internal AView Drawer => Views.Skip(1).FirstOrDefault();
        AView DrawerOf(AView v)
        {
            for (var d = v; d != null; d = d.Parent)
                if (d.Parent == this && d != Views.FirstOrDefault()) return d;
            throw new ArgumentException($"View {v} is not a sliding drawer");
        }

        /// <summary>
        /// The gravity is ignored and no shadow is drawn. Only the id is kept, after checking that
        /// the drawable resolves.
        /// </summary>
        public void SetDrawerShadow(int resId, int gravity) { Resources.GetDrawable(resId); Shadow = resId; }
        public void SetDrawerListener(IDrawerListener listener) => this.listener = listener;
        public bool IsDrawerOpen(AView drawer) => open.Contains(DrawerOf(drawer));

        public void OpenDrawer(AView drawerView)
        {
            var d = DrawerOf(drawerView);
            // The listener is told at once here, while the library reports the change after the
            // slide animation ends.
            if (open.Add(d)) listener?.OnDrawerOpened(d);
        }

        public void CloseDrawer(AView drawerView)
        {
            var d = DrawerOf(drawerView);
            if (open.Remove(d)) listener?.OnDrawerClosed(d);
        }

        public void CloseDrawers()
        {
            foreach (var d in open.ToList()) CloseDrawer(d);
        }

        internal bool AnyOpen => open.Count > 0;
        internal override IEnumerable<AView> Shown => Views.Take(1).Concat(Views.Skip(1).Where(open.Contains));
        internal override string Details() => AnyOpen ? " (drawer open)" : " (drawer closed)";
    }
}

namespace Android.Support.V4.View
{
    // Named by the app through a using alias; nothing in it is called.
    public static class ViewCompat { }
}

namespace Android.Support.V7.Widget
{
    // The app imports this namespace (ReferenceFragment) but calls nothing in it.
    internal static class Unused { }
}

namespace Android.Support.V7.App
{
    public class ActionBarActivity : Android.Support.V4.App.FragmentActivity
    {
        internal readonly HashSet<int> Features = new HashSet<int>();
        public ActionBarActivity() { SupportActionBar = new ActionBar(this); }
        public ActionBar SupportActionBar { get; }
        /// <summary>
        /// Returns false only on a repeated request. It does not check that the call comes before
        /// SetContentView, which Android requires.
        /// </summary>
        public bool SupportRequestWindowFeature(int featureId) => Features.Add(featureId);
    }

    public class ActionBar : Java.Lang.Object
    {
        public interface ITabListener
        {
            void OnTabSelected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabUnselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
            void OnTabReselected(Tab tab, Android.Support.V4.App.FragmentTransaction ft);
        }

        public class Tab : Java.Lang.Object
        {
            internal readonly ActionBar Bar;
            internal string Text;
            internal ITabListener Listener;
            internal Tab(ActionBar bar) { Bar = bar; }
            public Java.Lang.Object Tag { get; private set; }
            public Tab SetText(int resId) { Text = Bar.activity.GetString(resId); return this; }
            public Tab SetTabListener(ITabListener listener) { Listener = listener; return this; }
            public Tab SetTag(Java.Lang.Object obj) { Tag = obj; return this; }
        }

        readonly ActionBarActivity activity;
        internal readonly List<Tab> Tabs = new List<Tab>();
        internal Tab Selected;
        internal string Title, Background, Logo;
        internal bool HomeAsUp, HomeEnabled, ShowTitle = true;

        internal ActionBar(ActionBarActivity activity) { this.activity = activity; Title = activity.Label; }

        public int NavigationMode { get; set; }
        public Context ThemedContext => activity;

        public void SetTitle(int resId) => Title = activity.GetString(resId);
        public void SetBackgroundDrawable(Drawable d) => Background = d?.ToString();
        public void SetLogo(int resId) => Logo = activity.Resources.GetDrawable(resId).ToString();
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
        public void SetHomeButtonEnabled(bool enabled) => HomeEnabled = enabled;
        public void SetDisplayShowTitleEnabled(bool showTitle) => ShowTitle = showTitle;
        public Tab NewTab() => new Tab(this);

        public void AddTab(Tab tab, bool setSelected)
        {
            Tabs.Add(tab);
            if (setSelected) Select(tab);
        }

        public void RemoveAllTabs()
        {
            Tabs.Clear();
            Selected = null;
        }

        // Selecting a tab tells the listeners, each with a transaction committed afterwards.
        internal void Select(Tab tab)
        {
            var ft = activity.SupportFragmentManager.BeginTransaction();
            if (tab == Selected) tab.Listener?.OnTabReselected(tab, ft);
            else
            {
                var old = Selected;
                Selected = tab;
                old?.Listener?.OnTabUnselected(old, ft);
                tab.Listener?.OnTabSelected(tab, ft);
            }
            if (ft.Ops.Count > 0) ft.Commit();
        }
    }
}
