/*
 * Runs the navigation drawer: a list of ten menu entries under a sign-in header, where selecting
 * an entry publishes an event naming the screen to show. The host calls SetUp with the drawer
 * layout once the view exists, and drawerToggle and drawerLayout come only from SetUp. Sign-in,
 * sign-out and sign-in-started events update CurrentSession, the header text and which entries are
 * locked. List positions count the header as 0, so SelectItem subtracts one to get the adapter
 * index that the constants below name. The selected position is saved across recreation.
 */
using System;
using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Syrodor.Core;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Sync;
using Syrodor.Views;

using AndroidNetUri = Android.Net.Uri;
using AndroidConfiguration = Android.Content.Res.Configuration;
using ActionBarDrawerToggle = Android.Support.V4.App.ActionBarDrawerToggle;

namespace Syrodor.Fragments
{
    public class MenuFragment : BaseFragment
    {
        /// <summary>
        /// Bundle key for selectedPosition, which is a list position that counts the header.
        /// </summary>
        private const string NavigationDrawerPosition = "selected_navigation_drawer_position";
        /// <summary>
        /// Shared-preference key read in OnCreate. While it is false, SetUp opens the drawer on a
        /// fresh start.
        /// </summary>
        public const string PrefUserHasLearnedDrawer = "navigation_drawer_learned";
        /// <summary>
        /// These are adapter indices and must match the order of the items built in OnCreateView.
        /// SelectItem and UpdateLocks both rely on them, so reordering that array means changing
        /// these values.
        /// </summary>
        private const int AboutSyrodor = 0;
        private const int News = 1;
        private const int Videos = 2;
        private const int SyrodorRealEstateCollege = 3;
        private const int QuestionOfTheDay = 4;
        private const int Contact = 5;
        private const int MyPortfolioLite = 6;
        private const int Reference = 7;
        private const int Events = 8;
        private const int Savings = 9;

        protected override int ActionBarTitle 
        {
            get { return Resource.String.Menu; }
        }

        /// <summary>
        /// One drawer entry: a string resource id, its icon, and whether it is locked for the
        /// current session.
        /// </summary>
        public class DrawerMenuItem
        {
            public int Title;
            public Drawable Icon;
            public bool Locked;

            public DrawerMenuItem (int titleId, Drawable icon)
            {
                Title = titleId;
                Icon = icon;
                Locked = false;
            }
        }

        public class MenuAdapter : SupportArrayAdapter<DrawerMenuItem>
        {
            public MenuAdapter(Android.Content.Context context, DrawerMenuItem[] menuItems) : base(context, Resource.Layout.MenuItem, Resource.Id.Title, menuItems)
            {
            }

            /// <summary>
            /// Before Honeycomb, the checked row's background is set by hand from the list's
            /// checked state. A locked item gets a lock icon at the end of its title, and both the
            /// text and the row are disabled.
            /// </summary>
            public override View GetView (int position, View convertView, ViewGroup parent)
            {
                var view = base.GetView(position, convertView, parent);
                if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb) {
                    var list = (ListView) parent;
                    if (list.IsItemChecked (position)) {
                        view.SetBackgroundResource(Resource.Drawable.drawer_item_pressed);
                    } else {
                        view.SetBackgroundResource(Resource.Drawable.list_selector);
                    }
                }
                var menuItem = GetItem(position);
                var titleView = view.FindViewById<TextView>(Resource.Id.Title);
                titleView.SetText(menuItem.Title);

                var lockImage = !menuItem.Locked ? null : Context.Resources.GetDrawable(Resource.Drawable.ic_lock);
                titleView.SetCompoundDrawablesWithIntrinsicBounds(menuItem.Icon, null, lockImage, null);
                titleView.Enabled = !menuItem.Locked;
                view.Enabled = !menuItem.Locked;
                return view;
            }
        }

        public override void OnAttach (Activity activity)
        {
            base.OnAttach (activity);
            // Every attach starts anonymous. The subscriptions below bring in the session changes
            // handled further down.
            CurrentSession = Session.Anonymous;
            this.Subscribe<SignInStartedEvent> (OnSignInStarted);
            this.Subscribe<SignInSuccessfulEvent> (OnSuccessfulSignIn);
            this.Subscribe<SignOutEvent>(OnSignOut);
        }

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
            // Defaults to false when the preference has never been stored.
            userLearnedDrawer = preferences.GetBoolean(PrefUserHasLearnedDrawer, false);
            // A restored position replaces the default of 2 and stops SetUp from opening the
            // drawer automatically.
            if (savedInstanceState != null) {
                selectedPosition = savedInstanceState.GetInt (NavigationDrawerPosition);
                fromSavedInstanceState = true;
            }
        }

        public override View OnCreateView (Android.Views.LayoutInflater inflater, ViewGroup container,
                                           Bundle savedInstanceState)
        {
            menuView = new MainMenuView (Activity);
            // MainMenuView adds the sign-in header, so click positions are list positions that
            // SelectItem offsets by one.
            menuView.ItemClick += (s, e) =>
                    SelectItem(e.Position);
            menuView.OnSignInButtonClick += SignInOrOut;
            menuAdapter = new MenuAdapter (ActionBar.ThemedContext, new DrawerMenuItem[]{
                new DrawerMenuItem (Resource.String.AboutORealEstateCollege, Resources.GetDrawable(Resource.Drawable.ic_aboutorea)),
                new DrawerMenuItem (Resource.String.News, Resources.GetDrawable(Resource.Drawable.ic_news)),
                new DrawerMenuItem (Resource.String.Videos, Resources.GetDrawable(Resource.Drawable.ic_video)),
                new DrawerMenuItem (Resource.String.SyrodorRealEstateCollege, Resources.GetDrawable(Resource.Drawable.ic_coursesfile)),
                new DrawerMenuItem (Resource.String.QuestionOfTheDay, Resources.GetDrawable(Resource.Drawable.ic_questions)),
                new DrawerMenuItem (Resource.String.Contact2, Resources.GetDrawable(Resource.Drawable.ic_contact)),
                new DrawerMenuItem (Resource.String.MyPortfolioLite, Resources.GetDrawable(Resource.Drawable.ic_myportfolio)),
                new DrawerMenuItem (Resource.String.Reference, Resources.GetDrawable(Resource.Drawable.ic_menu_moreview)),
                new DrawerMenuItem (Resource.String.EventListTitle, Resources.GetDrawable(Resource.Drawable.ic_events)), 
                new DrawerMenuItem (Resource.String.Savings, Resources.GetDrawable(Resource.Drawable.ic_savings)),
            });
            menuView.Adapter = menuAdapter;
            // Locks are applied before the first selection, so a restored locked position opens
            // nothing.
            UpdateLocks ();
            // With the default position 2 this opens News, which is adapter index 1.
            SelectItem (selectedPosition);
            return menuView;
        }

        public bool IsDrawerOpen ()
        {
            // False until SetUp has supplied the drawer layout.
            return drawerLayout != null && drawerLayout.IsDrawerOpen (containerView);
        }

        /// <summary>
        /// Must run after the fragment's view exists and before any options or configuration
        /// callback reaches drawerToggle. fragmentId names this fragment's container in the
        /// activity, which is the view the drawer opens and closes.
        /// </summary>
        public void SetUp (int fragmentId, DrawerLayout drawerLayout)
        {
            containerView = Activity.FindViewById (fragmentId);
            this.drawerLayout = drawerLayout;

            this.drawerLayout.SetDrawerShadow (Resource.Drawable.drawer_shadow, (int) GravityFlags.Left);

            ActionBar.SetDisplayHomeAsUpEnabled (true);
            ActionBar.SetHomeButtonEnabled (true);
            ActionBar.SetDisplayShowTitleEnabled (true);
            ActionBar.SetLogo (Resource.Drawable.menu_logo);

            drawerToggle = new SyrodorActionBarDrawerToggle(this, drawerLayout);

            // Opens the drawer only on a first start for a user who hasn't learned it yet; a
            // recreated fragment leaves the drawer as it was.
            if (!userLearnedDrawer && !fromSavedInstanceState) {
                this.drawerLayout.OpenDrawer(containerView);
            }

            // Deferred to the layout's message queue, so the toggle syncs after the current setup
            // work has finished.
            this.drawerLayout.Post(() => drawerToggle.SyncState());
            this.drawerLayout.SetDrawerListener(drawerToggle);
        }

        public void SelectCurrentItem ()
        {
            // Reopens the screen for the stored position; a locked entry opens nothing.
            SelectItem (selectedPosition);
        }

        /// <summary>
        /// position is a list position. Both 0 (the header) and 1 map to adapter index 0 through
        /// Math.Max. For example, position 7 gives index 6, MyPortfolioLite, which is skipped while
        /// the user is signed out.
        /// </summary>
        void SelectItem (int position)
        {
            // Stored before the lock check, so even a locked position is what gets saved and
            // selected again later.
            selectedPosition = position;

            int index = Math.Max (0, position - 1);
            // menuAdapter is null before OnCreateView builds it, and then no lock check applies.
            if (menuAdapter != null) {
                var item = menuAdapter.GetItem (index);
                if (item.Locked) {
                    return;
                }
            }

            // Checks the list position rather than the index, because the list includes the header
            // row.
            if (menuView != null) {
                menuView.SetItemChecked (position, true);
            } 

            if (drawerLayout != null) {
                drawerLayout.CloseDrawer (containerView);
            }

            // An index with no case publishes nothing, but the check mark and the drawer close
            // above still happen.
            switch (index)
            {
                case AboutSyrodor:
                    this.Publish (new ShowAboutSyrodorEvent());
                    break;
                case News:
                    this.Publish (new ShowNewsListEvent());
                    break;
                case SyrodorRealEstateCollege:
                    this.Publish (new ShowSyrodorRealEstateCollegeEvent());
                    break;
                case QuestionOfTheDay:
                    this.Publish (new ShowQuestionOfTheDayEvent());
                    break;
                case Contact:
                    this.Publish (new ShowContactEvent());
                    break;
                case Videos:
                    this.Publish (new ShowVideosEvent());
                    break;
                case MyPortfolioLite:
                    // Passes the signed-in user's id; this entry is locked while the session is
                    // anonymous.
                    this.Publish (new ShowMyPortfolioLiteEvent(CurrentSession.UserId));
                    break;
                case Reference:
                    this.Publish (new ShowReferenceEvent());
                    break;
                case Events:
                    this.Publish (new ShowEventListEvent());
                    break;
                case Savings:
                    this.Publish (new ShowSavingsEvent());
                    break;
                default:
                    break;
            }
        }

        public override void OnSaveInstanceState (Bundle outState)
        {
            base.OnSaveInstanceState (outState);
            // Saved so that a recreated fragment reopens the same entry.
            outState.PutInt (NavigationDrawerPosition, selectedPosition);
        }

        public override void OnConfigurationChanged (AndroidConfiguration newConfig)
        {
            base.OnConfigurationChanged (newConfig);
            // Requires SetUp to have created drawerToggle.
            drawerToggle.OnConfigurationChanged(newConfig);
        }

        public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu (menu, inflater);
        }

        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            // The toggle handles the home button that opens and closes the drawer; any other item
            // falls through to the base.
            if (drawerToggle.OnOptionsItemSelected(item)) {
                return true;
            } 

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Wired to the header button. When signed in it publishes a sign-out; otherwise it asks
        /// for the sign-in screen.
        /// </summary>
        public void SignInOrOut (object sender, System.EventArgs args)
        {
            if (CurrentSession.IsLoggedIn)
            {
                this.Publish (new SignOutEvent());
            }
            else
            {
                this.Publish (new ShowSignInEvent());
            }
        }

        void OnSignInStarted (SignInStartedEvent ev)
        {
            // Requires SetUp, since drawerLayout is only set there.
            drawerLayout.CloseDrawers ();
        }

        void OnSuccessfulSignIn (SignInSuccessfulEvent ev)
        {
            // The new session drives the header's display name and which entries unlock.
            CurrentSession = ev.Session;
            menuView.SignIn (CurrentSession.DisplayName);
            UpdateLocks ();
        }

        /// <summary>
        /// Because this is async void, nothing awaits it. The steps after the awaits run once the
        /// database work has finished.
        /// </summary>
        async void OnSignOut (SignOutEvent ev)
        {
            // Removes the signed-in user's courses, deletes the cache record stored under the course
            // sync's key, which clears its refresh time, and clears the stored session.
            using (var connection = Database.Open ())
            {
                var store = new CourseStore(connection);
                // Built while CurrentSession still holds the signed-in session; only its CacheKey
                // is used.
                var sync = new CourseSync(connection, CurrentSession);
                await store.ClearCoursesAsync();

                var cacheStore = new CacheStore(connection);
                await cacheStore.Delete(sync.CacheKey);
                await new SessionStore(connection).ClearAsync();
            }

            // The session, header and locks switch to anonymous only after the stored data is
            // cleared, and the About screen is shown last.
            CurrentSession = Session.Anonymous;
            menuView.SignOut ();
            UpdateLocks ();
            this.Publish (new ShowAboutSyrodorEvent());
        }

        /// <summary>
        /// Needs menuAdapter, so it can only run after OnCreateView. MyPortfolioLite, Events and
        /// Savings lock when signed out. Reference also needs IsSyrodorMember, so it stays locked
        /// for a signed-in non-member. NotifyDataSetChanged redraws the rows with the new lock
        /// state.
        /// </summary>
        void UpdateLocks ()
        {
            bool loggedOut = !CurrentSession.IsLoggedIn;
            menuAdapter.GetItem(MyPortfolioLite).Locked = loggedOut;
            menuAdapter.GetItem(Reference).Locked = !(CurrentSession.IsLoggedIn && CurrentSession.User.IsSyrodorMember);
            menuAdapter.GetItem(Events).Locked = loggedOut;
            menuAdapter.GetItem(Savings).Locked = loggedOut;
            menuAdapter.NotifyDataSetChanged ();
        }

        private Android.Support.V4.App.ActionBarDrawerToggle drawerToggle;
        private DrawerLayout drawerLayout;
        private MainMenuView menuView;

        /// <summary>
        /// A list position that includes the header; 2 selects News on a first start.
        /// </summary>
        private int selectedPosition = 2;
        private MenuAdapter menuAdapter;
        private View containerView;
        private bool fromSavedInstanceState;

        /// <summary>
        /// Loaded from preferences in OnCreate.
        /// </summary>
        public bool userLearnedDrawer;
        /// <summary>
        /// Anonymous until a successful sign-in. SelectItem, SignInOrOut and UpdateLocks all read
        /// it.
        /// </summary>
        public Session CurrentSession;
    }

}
