using Android.Preferences;
using Android.Support.V4.Widget;
using Android.Views;

namespace Syrodor.Fragments
{
    /// <summary>
    /// The drawer toggle of the menu. The first time the drawer opens, the user has learned the
    /// drawer, and the preference saved here keeps it from opening by itself at later starts.
    /// </summary>
    public class SyrodorActionBarDrawerToggle : Android.Support.V4.App.ActionBarDrawerToggle
    {
        readonly MenuFragment menuFragment;

        public SyrodorActionBarDrawerToggle(MenuFragment menuFragment, DrawerLayout drawerLayout)
            : base(menuFragment.Activity, drawerLayout, Resource.Drawable.ic_drawer,
                   Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close)
        {
            this.menuFragment = menuFragment;
        }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);

            if (!menuFragment.userLearnedDrawer) {
                menuFragment.userLearnedDrawer = true;
                var preferences = PreferenceManager.GetDefaultSharedPreferences(menuFragment.Activity);
                preferences.Edit().PutBoolean(MenuFragment.PrefUserHasLearnedDrawer, true).Apply();
            }
        }
    }
}
