/*
 * Shows the candidate addresses from step one as a list; when one is tapped, it runs step two of
 * the reset with that address and closes. The username and addresses live in the Arguments bundle,
 * so the properties read back what Create stored, and they stay available when Android recreates
 * the fragment.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Support.V4.App;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TinyMessenger;
using Syrodor.Core;
using Syrodor.Core.Parsers;
using Syrodor.Views;
using Syrodor.Core.Models;

namespace Syrodor.Dialogs
{
    public class DisambiguateEmailDialog : Android.Support.V4.App.DialogFragment
    {
        const string EMAILS = "emails";
        const string USERNAME = "username";

        public string Username { 
            get { return Arguments.GetString (USERNAME); }
        }

        public string[] Emails {
            get { return Arguments.GetStringArray (EMAILS); }
        }

        public DisambiguateEmailDialog () {}

        /// <summary>
        /// Copies the addresses into a string array, because the Bundle stores them with
        /// PutStringArray.
        /// </summary>
        public static DisambiguateEmailDialog Create (string username, IEnumerable<string> emails) 
        {
            var arguments = new Bundle ();
            arguments.PutStringArray (EMAILS, emails.ToArray ());
            arguments.PutString (USERNAME, username);
            var fragment = new DisambiguateEmailDialog ();
            fragment.Arguments = arguments;
            return fragment;
        }

        public override Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var context = inflater.Context;

            this.Dialog.SetTitle (Resource.String.disambiguate_email_title);

            var listview = new SyrodorListView (context);

            var adapter = new Adapter (context, Emails);
            listview.Adapter = adapter;
            // GetItem returns the string at the tapped row, which is one entry of Emails.
            listview.ItemClick += async (s, e) => await OnEmailSelected (adapter.GetItem (e.Position)); 

            return listview;
        }

        /// <summary>
        /// Dismiss runs only after SendConfirm finishes; SendConfirm turns a FailedApiRequest into
        /// an ErrorEvent itself, so the dialog still closes in that case.
        /// </summary>
        async Task OnEmailSelected (string email)
        {
            var reset = new PasswordReset (this.Bus ());
            await reset.SendConfirm (Username, email);
            Dismiss ();
        }

        class Adapter : SupportArrayAdapter<string>
        {
            public Adapter (Context context, string[] emails) : base (context, Android.Resource.Layout.SimpleSpinnerItem, Android.Resource.Id.Text1, emails) {}
        }
    }
}
