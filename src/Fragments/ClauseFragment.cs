/*
 * Shows one clause, looked up by id, as HTML in a WebView, and offers a share action that sends
 * the clause as plain text. Create stores the id in the arguments bundle. OnCreateView starts an
 * asynchronous load that fills both the WebView and the clause field. The share handler reads that
 * field, so sharing does nothing until the load has finished. The share handler is created in
 * OnCreateOptionsMenu and disposed in OnDetach.
 */
using System;
using System.Text;

using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.OS;
using Android.Content;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
	public class ClauseFragment : BaseFragment
	{
		private const string CLAUSE_ID = "clause_id";

		private ShareButtonHandler shareButtonHandler;
		private Clause clause;

		public string ClauseId {
			get {
				// Read from Arguments rather than a field, so the id survives when the system
				// recreates the fragment from its bundle.
				return Arguments.GetString (CLAUSE_ID);
			}
		}

		protected override int ActionBarTitle {
			get {
				return Resource.String.menu_reference_book;
			}
		}

		public static ClauseFragment Create (string clauseId)
		{
			var args = new Bundle ();
			args.PutString (CLAUSE_ID, clauseId);

			return new ClauseFragment {
				Arguments = args,
			};
		}

		public override View OnCreateView (LayoutInflater inflater,
		                                   ViewGroup container,
		                                   Bundle savedInstanceState)
		{
			var contentView = (WebView)inflater.Inflate (
				Resource.Layout.clause_view, container, false);
			FillContent (contentView);

			return contentView;
		}

		private async void FillContent (WebView contentView)
		{
			// Finishes after OnCreateView has returned; an unknown id leaves clause null and the
			// WebView empty.
			clause = await new ClauseStore ().FindAsync (ClauseId);
			if (clause != null) {
				contentView.LoadDataWithBaseURL (null, clause.Content, "text/html", "UTF-8", null);
			}
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);

			shareButtonHandler = new ShareButtonHandler (OnShareButtonClicked);
			shareButtonHandler.OnCreateOptionsMenu (menu, inflater);
		}

		private void OnShareButtonClicked ()
		{
			if (clause == null) {
				return;
			}

			var intent = new Intent (Intent.ActionSend);
			intent.SetType ("text/plain");

			var title = clause.Title;
			// For example, title "Art. 5" and content "<p>Text</p>" give "Art. 5: <p>Text</p>",
			// which Html.FromHtml turns into plain text before it goes into the extras.
			var content = String.Format ("{0}: {1}", title, clause.Content);

			intent.PutExtra (Intent.ExtraTitle, title);
			intent.PutExtra (Intent.ExtraSubject, title);
			intent.PutExtra (Intent.ExtraText, Html.FromHtml (content).ToString ());
			intent.PutExtra (Intent.ExtraHtmlText, Html.FromHtml (content).ToString ());

			StartActivity (Intent.CreateChooser (intent, "Share"));
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// The share handler gets the first chance; only items it does not handle fall through
			// to the base class.
			return shareButtonHandler.OnOptionsItemSelected (item) ||
				base.OnOptionsItemSelected (item);
		}

		public override void OnDetach ()
		{
			shareButtonHandler.Dispose ();
			base.OnDetach ();
		}
	}
}
