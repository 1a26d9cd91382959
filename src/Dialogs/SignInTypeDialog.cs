/*
 * Offers a list of sign-in types read from a string array. A tap publishes the event that opens
 * the matching sign-in dialog, then closes this one.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Events;

namespace Syrodor.Dialogs
{
	public class SignInTypeDialog : Android.Support.V4.App.DialogFragment
	{
		public SignInTypeDialog ()
		{}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			var activity = Activity;
			var inflater = LayoutInflater.From(activity);
			var view = inflater.Inflate(Resource.Layout.signin_type_dialog, null, false) as ListView;

			var items = Resources.GetStringArray(Resource.Array.signin_type_names);

			view.Adapter = new SupportArrayAdapter<string>(activity, Android.Resource.Layout.SimpleListItem1, items);
			view.ItemClick += ShowLoginDialog;

			return new AlertDialog.Builder(activity)
				.SetTitle(Resource.String.signin_type_title)
				.SetView(view)
				.Create();
		}

		public void ShowLoginDialog (object sender, AdapterView.ItemClickEventArgs args)
		{
			var index = args.Id;

			// Row id 0 asks for the student dialog and 1 for the member dialog. Any other id
			// publishes nothing, yet Dismiss still runs.
			switch (index) {
				case 0:
					this.Publish(new ShowStudentSignInEvent());
					break;
				case 1:
					this.Publish(new ShowMemberSignInEvent());
					break;
			}

			this.Dismiss();
		}
	}
}
