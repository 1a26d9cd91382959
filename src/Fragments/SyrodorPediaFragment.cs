/*
 * Shows one SyrodorPedia node in a WebView and offers a share action; the node is identified by
 * the ID stored in the fragment's arguments. OnCreateView starts an asynchronous lookup that fills
 * the page and sets the node field that the share handler reads. The share handler is created
 * along with the options menu and disposed on detach.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Syrodor.Core.Stores;
using Syrodor.Core.Models;
using Android.Text;

namespace Syrodor.Fragments
{
	public class SyrodorPediaFragment : BaseFragment
	{
		private const string NODE_ID = "node_id";
		private ShareButtonHandler shareButtonHandler;
		private SyrodorPedia node;

		private string NodeId {
			get {
				return Arguments.GetString(NODE_ID);
			}
		}

		protected override int ActionBarTitle {
			get {
				return Resource.String.oreapedia_title;
			}
		}

		/// <summary>
		/// Storing the ID in the arguments bundle lets NodeId read it back whenever the fragment
		/// needs it, including after Android recreates the fragment.
		/// </summary>
		public static SyrodorPediaFragment Create(string nodeId)
		{
			var args = new Bundle();
			args.PutString(NODE_ID, nodeId);
			return new SyrodorPediaFragment { Arguments = args };
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
										  Bundle savedInstanceState)
		{
			var view = (WebView)inflater.Inflate(Resource.Layout.SyrodorPedia, container, false);
			LoadContents(view);
			return view;
		}

		/// <summary>
		/// The view is returned before this completes, so the page stays empty until the node has
		/// been found.
		/// </summary>
		private async void LoadContents(WebView view)
		{
			var store = new SyrodorPediaStore(Core.Database.Open());
			this.node = await store.FindAsync(NodeId);

			// The node's HTML contents come before its title paragraph. The relative stylesheet
			// path is resolved against the base URL passed below.
			string contents = String.Format("<html><head><link href=\"Stylesheets/SyrodorPedia-Android.css\" type=\"text/css\" rel=\"stylesheet\"></head><body>{0}<p class=\"title\">{1}</p></body></html>", node.Contents, node.Title);
			view.LoadDataWithBaseURL("file:///android_asset/", contents, "text/html", "utf-8", "about:blank");
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);
			shareButtonHandler = new ShareButtonHandler(OnShareButtonClicked);
			shareButtonHandler.OnCreateOptionsMenu(menu, inflater);
		}

		private void OnShareButtonClicked ()
		{
			// A tap before the lookup has assigned the node shares nothing.
			if (node == null) {
				return;
			}

			var intent = new Intent (Intent.ActionSend);
			intent.SetType ("message/rfc822");

			var title = node.Title;
			// For example, title "Gold" and contents "<b>Au</b>" give "Gold: <b>Au</b>", which is
			// sent as "Gold: Au" in both the plain and HTML extras.
			var fullMessage = string.Format ("{0}: {1}", title, node.Contents);

			intent.PutExtra (Intent.ExtraSubject, title);
			intent.PutExtra (Intent.ExtraText, Html.FromHtml(fullMessage).ToString());
			intent.PutExtra (Intent.ExtraHtmlText, Html.FromHtml(fullMessage).ToString());
			StartActivity (Intent.CreateChooser (intent, "Share"));
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Falls back to the base handling when the share handler does not consume the item.
			return shareButtonHandler.OnOptionsItemSelected (item) || base.OnOptionsItemSelected (item);
		}

		public override void OnDetach ()
		{
			shareButtonHandler.Dispose ();
			base.OnDetach ();
		}
	}
}
