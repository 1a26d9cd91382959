/*
 * Shows the member sign-in dialog, built in OnCreateDialog from an inflated layout with a member
 * id field, a password field and a spinner of boards. The spinner is fed by BoardAdapter over one
 * static board list whose first row is a placeholder with an empty id. Pressing OK reads the three
 * inputs. Only when all three are non-empty does it publish a MemberSignInEvent with the board's
 * id and log a login event. Cancel does nothing beyond the dialog closing.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Support.V4.App;
using Android.App;
using Android.Views;
using Syrodor.Core.Events;
using Syrodor.Core.Models;

namespace Syrodor.Dialogs
{
	public class MemberSignInDialog : Android.Support.V4.App.DialogFragment
	{
		/// <summary>
		/// Set in OnCreateDialog. OnOkayClick uses it to map the spinner position back to a board.
		/// </summary>
		BoardAdapter boardAdapter;

		/// <summary>
		/// Each view property looks its view up in Dialog on every read, so it only works once
		/// OnCreateDialog has built the dialog.
		/// </summary>
		public EditText MemberIdTextView
		{
			get { return Dialog.FindViewById<EditText> (Resource.Id.student_id); }
		}

		public EditText PasswordTextView
		{
			get { return Dialog.FindViewById<EditText> (Resource.Id.password); }
		}

		public Spinner BoardSelector
		{
			get { return Dialog.FindViewById<Spinner> (Resource.Id.board_spinner); }
		}

		public MemberSignInDialog ()
		{}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			var inflater = Activity.LayoutInflater;
			// Inflated with no parent; the AlertDialog provides the container through SetView.
			var view = inflater.Inflate(Resource.Layout.member_signin_dialog, null) as ViewGroup;

			boardAdapter = new BoardAdapter(Activity.LayoutInflater);
			var spinner = view.FindViewById<Spinner>(Resource.Id.board_spinner);
			spinner.Adapter = boardAdapter;

			return new AlertDialog.Builder(Activity)
				.SetTitle(Resource.String.signin_member_title)
				.SetView(view)
				.SetPositiveButton(Android.Resource.String.Ok, OnOkayClick)
				.SetNegativeButton(Android.Resource.String.Cancel, OnCancelClick)
				.Create();
		}

		void OnOkayClick (object sender, DialogClickEventArgs args)
		{
			var memberId = MemberIdTextView.Text;
			var password = PasswordTextView.Text;
			// The spinner position indexes the same static list the adapter shows, so position 0
			// is the placeholder.
			var board = boardAdapter.GetBoard(BoardSelector.SelectedItemPosition);

			// Choosing the placeholder leaves board.Id empty, so nothing is published. An empty id
			// or password fails the same way, with no message shown.
			if (memberId.Equals(string.Empty) == false &&
				password.Equals(string.Empty) == false &&
				board.Id.Equals(string.Empty) == false)
			{
				this.Publish(new MemberSignInEvent(memberId, board.Id, password));
				this.LogEvent("Login");
			}
		}

		void OnCancelClick (object sender, DialogClickEventArgs args)
		{}

		/// <summary>
		/// Exposes boards by position to a Spinner. GetItem returns null, so callers use GetBoard
		/// to reach the board itself.
		/// </summary>
		public class BoardAdapter : global::Android.Widget.BaseAdapter
		{
			readonly LayoutInflater inflater;

			public BoardAdapter(LayoutInflater inflater)
			{
				this.inflater = inflater;
			}
			
			/// <summary>
			/// Count follows the static list, so every adapter shows all boards, including the
			/// placeholder.
			/// </summary>
			public override int Count { get { return boards.Count; } }
			public override Java.Lang.Object GetItem (int position) { return null; }

			public RealEstateBoard GetBoard (int position)
			{
				return boards[position];
			}

			public override long GetItemId (int position)
			{
				return position;
			}

			/// <summary>
			/// A recycled convertView is reused; otherwise a row is inflated from the platform's
			/// dropdown layout. Either way, its Text1 view shows the board name.
			/// </summary>
			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				View view;

				if (convertView == null) {
					view = inflater.Inflate(Android.Resource.Layout.SimpleSpinnerDropDownItem, parent, false);
				} else {
					view = convertView;
				}

				var textView = view.FindViewById<TextView>(Android.Resource.Id.Text1);
				textView.Text = GetBoard(position).Name;
				
				return view;
			}

			/// <summary>
			/// FindIndex returns the first row whose id matches, or -1 if none does. An empty id
			/// gives 0, the placeholder, and "101" gives 1 because that id is listed twice.
			/// </summary>
			public int FindBoard(string id)
			{
				return boards.FindIndex(b => b.Id.Equals(id));
			}

			/// <summary>
			/// Static, so one list is shared by every adapter. Row order is the spinner order, and
			/// Id is what the sign-in event carries: choosing the row with id "82" sends "82".
			/// </summary>
			static System.Collections.Generic.List<RealEstateBoard> boards = new System.Collections.Generic.List<RealEstateBoard>
			{
				new RealEstateBoard(string.Empty, "Select your location..."),
				new RealEstateBoard("101", "SYRODOR Direct Members"),
				new RealEstateBoard("96", "Bancroft District Real Estate Board"),
				new RealEstateBoard("17", "Barrie & District Association of REALTORS® Inc."),
				new RealEstateBoard("86", "Brampton Real Estate Board"),
				new RealEstateBoard("41", "Brantford Regional Real Estate Association Inc."),
				new RealEstateBoard("20", "Cambridge Association of REALTORS® Inc."),
				new RealEstateBoard("32", "Chatham-Kent Association of REALTORS®"),
				new RealEstateBoard("97", "Cornwall and District Real Estate Board"),
				new RealEstateBoard("88", "Durham Region Association of REALTORS® "),
				new RealEstateBoard("21", "Georgian Triangle Association of REALTORS®"),
				new RealEstateBoard("44", "Guelph & District Association of REALTORS®"),
				new RealEstateBoard("51", "Huron Perth Association of REALTORS®"),
				new RealEstateBoard("46", "Kawartha Lakes Real Estate Association Inc."),
				new RealEstateBoard("37", "Kingston & Area Real Estate Association"),
				new RealEstateBoard("16", "Kitchener-Waterloo Association of REALTORS®"),
				new RealEstateBoard("13", "London and St. Thomas Association of REALTORS®"),
				new RealEstateBoard("85", "Mississauga Real Estate Board"),
				new RealEstateBoard("47", "Muskoka & Haliburton Association of REALTORS®"),
				new RealEstateBoard("114", "Niagara Association of REALTORS®"),
				new RealEstateBoard("61", "North Bay Real Estate Board"),
				new RealEstateBoard("50", "Northumberland Hills Association of REALTORS®"),
				new RealEstateBoard("101", "Provincial Realty Federation"),
				new RealEstateBoard("98", "Orangeville & District Real Estate Board"),
				new RealEstateBoard("22", "Orillia & District Real Estate Board"),
				new RealEstateBoard("76", "Ottawa Real Estate Board"),
				new RealEstateBoard("110", "Parry Sound and Area Association of REALTORS®"),
				new RealEstateBoard("31", "Peterborough and the Kawarthas Association of REALTORS® Inc."),
				new RealEstateBoard("100", "Quinte & District Association of REALTORS® Inc."),
				new RealEstateBoard("43", "REALTORS® Association of Grey Bruce Owen Sound"),
				new RealEstateBoard("14", "REALTORS® Association of Hamilton-Burlington"),
				new RealEstateBoard("77", "Renfrew County Real Estate Board"),
				new RealEstateBoard("93", "Rideau-St. Lawrence Real Estate Board"),
				new RealEstateBoard("95", "Sarnia-Lambton Real Estate Board"),
				new RealEstateBoard("64", "Sault Ste. Marie Real Estate Board"),
				new RealEstateBoard("30", "Simcoe and District Real Estate Board"),
				new RealEstateBoard("24", "Southern Georgian Bay Real Estate Association"),
				new RealEstateBoard("35", "Sudbury Real Estate Board"),
				new RealEstateBoard("15", "The Oakville-Milton & District Real Estate Board"),
				new RealEstateBoard("91", "Thunder Bay Real Estate Board"),
				new RealEstateBoard("53", "Tillsonburg District Real Estate Board"),
				new RealEstateBoard("90", "Timmins Real Estate Board"),
				new RealEstateBoard("82", "Toronto Real Estate Board"),
				new RealEstateBoard("34", "Windsor-Essex County Association of REALTORS®"),
				new RealEstateBoard("33", "Woodstock-Ingersoll & District Real Estate Boa"),
			};
		}
	}
}
