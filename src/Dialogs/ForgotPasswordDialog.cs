/*
 * Asks for a username in an alert dialog and, on OK, starts the reset flow with whatever text was
 * entered; later steps are driven by events on the hub rather than by this dialog.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Content;
using Android.Widget;
using Syrodor.Core;

namespace Syrodor.Dialogs
{
    public class ForgotPasswordDialog : Android.Support.V4.App.DialogFragment
    {
        const string USERNAME = "username";

        EditText userIdTextView;

        /// <summary>
        /// True only when Create stored a non-empty username; the key is checked before its value
        /// is read.
        /// </summary>
        public bool HasUsername {
            get {
                return Arguments.ContainsKey (USERNAME) && !Arguments.GetString (USERNAME).Equals (string.Empty);
            }
        }

        public string Username {
            get {
                return Arguments.GetString (USERNAME);
            }
        }

        public ForgotPasswordDialog () {}

        public static ForgotPasswordDialog Create (string username) 
        {
            var arguments = new Bundle ();
            arguments.PutString (USERNAME, username);
            var fragment = new ForgotPasswordDialog ();
            fragment.Arguments = arguments;
            return fragment;
        }

        public override Android.App.Dialog OnCreateDialog (Android.OS.Bundle savedInstanceState)
        {
            var activity = Activity;
            userIdTextView = new EditText (activity);
            userIdTextView.SetHint (Resource.String.forgot_password_textfield);
            // A stored username pre-fills the field; otherwise only the hint shows.
            if (HasUsername) {
                userIdTextView.Text = Username;
            }
            return new AlertDialog.Builder (activity)
                .SetCancelable (true)
                .SetTitle (Resource.String._main_FORGOTPASSWORD)
                .SetView (userIdTextView)
                .SetPositiveButton (Android.Resource.String.Ok, OnOkayClicked)
                .SetNegativeButton (Android.Resource.String.Cancel, OnCancelClicked)
                .Create ();
        }

        /// <summary>
        /// The entered text is sent as is, even when empty; PasswordReset publishes the results, so
        /// nothing is returned here.
        /// </summary>
        async void OnOkayClicked (object sender, DialogClickEventArgs args)
        {
            var reset = new PasswordReset (this.Bus ());
            await reset.SendRequest (userIdTextView.Text);
        }

        /// <summary>
        /// Empty because the alert dialog closes itself when either button is pressed.
        /// </summary>
        void OnCancelClicked (object sender, DialogClickEventArgs args) {}
    }
}
