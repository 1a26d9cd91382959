/*
 * Lets a caller-supplied callback act as a share command in an Android options menu:
 * OnCreateOptionsMenu inflates the menu holding the share item, OnOptionsItemSelected runs the
 * callback when that item is chosen, and Dispose drops the callback.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Syrodor.Fragments
{
    public class ShareButtonHandler : IDisposable
    {
        private Action action;

        public ShareButtonHandler(Action action)
        {
            this.action = action;
        }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.shareButton) {
                OnShareButtonClicked();
                // Returning true marks the selection as handled, while false for any other item
                // leaves it to other handlers.
                return true;
            }

            return false;
        }

        public void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.share_button_menu, menu);
        }

        public void OnShareButtonClicked()
        {
            action();
        }

        public void Dispose()
        {
            // Clearing the reference releases whatever objects the callback captured.
            action = null;
        }
    }
}
