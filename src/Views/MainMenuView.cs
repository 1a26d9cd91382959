/*
 * A single-choice list for the navigation drawer whose first row is a header holding the sign-in
 * button and the signed-in name. The header takes list position 0, so adapter item n sits at
 * position n + 1. SignIn and SignOut swap the button text and the name for the current session.
 * Header button clicks reach subscribers through OnSignInButtonClick.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Syrodor;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using UrlImageViewHelper;
using Android.Runtime;

namespace Syrodor.Views
{
    public class MainMenuView : ListView
    {
        public event EventHandler OnSignInButtonClick;

        public MainMenuView (Context context) : base(context) 
        {
            SetBackgroundResource(Resource.Color.navigation_drawer_background);
            // Single choice lets SetItemChecked mark one row as the current screen.
            ChoiceMode = ChoiceMode.Single;
            var inflater = LayoutInflater.From(context);
            var header = inflater.Inflate (Resource.Layout.MainMenuHeader, null);
            AddHeaderView(header);
            var signInButton = header.FindViewById<Button>(Resource.Id.SignInButton);
            // Forwards header clicks to OnSignInButtonClick subscribers, if any.
            signInButton.Click += (sender, e) => OnSignInButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Looked up once and then cached; SignedInAsView follows the same pattern.
        /// </summary>
        Button SignInButton
        {
            get {
                if (signInButton == null) {
                    signInButton = FindViewById<Button>(Resource.Id.SignInButton);
                }
                return signInButton;
            }
        }

        TextView SignedInAsView
        {
            get {
                if (signedInAsView == null) {
                    signedInAsView = FindViewById<TextView>(Resource.Id.SignedInAs);
                }
                return signedInAsView;
            }
        }

        public void SignOut ()
        {
            SignInButton.SetText (Resource.String.SignIn);
            SignedInAsView.Text = string.Empty;
        }

        public void SignIn (string displayName)
        {
            SignInButton.SetText (Resource.String.SignOut);
            SignedInAsView.Text = displayName;
        }

        private TextView signedInAsView;
        private Button signInButton;
    }
}
