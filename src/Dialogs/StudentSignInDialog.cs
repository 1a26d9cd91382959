/*
 * Shows the student sign-in dialog with id and password fields and three buttons. OK publishes a
 * StudentSignInEvent, the neutral button publishes a password-reset request carrying the typed id,
 * and Cancel does nothing.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Support.V4.App;
using Android.App;
using Android.Views;
using Syrodor.Core.Events;

namespace Syrodor.Dialogs
{
	public class StudentSignInDialog : Android.Support.V4.App.DialogFragment
	{
		/// <summary>
		/// View lookups go through Dialog on each read, so they are valid only after
		/// OnCreateDialog.
		/// </summary>
		public EditText StudentIdTextView
		{
			get { return Dialog.FindViewById<EditText> (Resource.Id.student_id); }
		}

		public EditText PasswordTextView
		{
			get { return Dialog.FindViewById<EditText> (Resource.Id.password); }
		}

		public string StudentId
		{
			get { return StudentIdTextView.Text; }
		}

		public StudentSignInDialog ()
		{}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			var inflater = Activity.LayoutInflater;
			var view = inflater.Inflate(Resource.Layout.student_signin_dialog, null) as ViewGroup;

			return new AlertDialog.Builder(Activity)
				.SetTitle(Resource.String.signin_user_title)
				.SetView(view)
				.SetPositiveButton(Android.Resource.String.Ok, OnOkayClick)
				.SetNeutralButton(Resource.String.forgot_password_button, OnForgotPasswordClick)
				.SetNegativeButton(Android.Resource.String.Cancel, OnCancelClick)
				.Create();
		}

		void OnOkayClick (object sender, DialogClickEventArgs args)
		{
			var password = PasswordTextView.Text;
			
			// The typed values are sent exactly as entered, with no emptiness check.
			this.Publish(new StudentSignInEvent(StudentId, password));
			this.LogEvent("Login");
		}

		void OnForgotPasswordClick (object sender, DialogClickEventArgs args)
		{
			this.Publish(new ShowPasswordResetDialogEvent(StudentId));
			this.LogEvent("ForgotPassword");

			// Publishing comes first because StudentId reads the text field through Dialog.
			Dismiss();
		}

		void OnCancelClick (object sender, DialogClickEventArgs args)
		{}
	}
}
