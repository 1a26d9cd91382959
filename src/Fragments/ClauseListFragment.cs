/*
 * Lists the clauses of one category and publishes a ShowClauseEvent when one is tapped.
 * OnCreateView attaches an empty adapter and starts an asynchronous fill, so the list stays empty
 * until the load completes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;

using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Uri = System.Uri;

namespace Syrodor.Fragments
{
	public class ClauseListFragment : BaseFragment
	{
		private const string CATEGORY_ID = "category_id";

		private SupportArrayAdapter<Clause> adapter;

		protected override int ActionBarTitle {
			get {
				return Resource.String.menu_reference_book;
			}
		}

		public static ClauseListFragment Create (string categoryId)
		{
			var args = new Bundle ();
			args.PutString (CATEGORY_ID, categoryId);

			return new ClauseListFragment {
				Arguments = args,
			};
		}

		public override View OnCreateView (LayoutInflater inflater,
		                                   ViewGroup container,
		                                   Bundle savedInstanceState)
		{
			var listView = (ListView)inflater.Inflate (
				Resource.Layout.clause_list, container, false);

			adapter = new SupportArrayAdapter<Clause> (Activity,
			   global::Android.Resource.Layout.SimpleListItem1,
			   global::Android.Resource.Id.Text1);

			listView.ItemClick += OnClauseSelected;
			listView.Adapter = adapter;

			FillAdapter ();

			return listView;
		}

		private async void FillAdapter ()
		{
			List<Clause> clauses = await LoadClauses ();

			// Clearing first keeps a recreated view from showing the same clauses twice.
			adapter.Clear ();
			adapter.AddAll (clauses);

			adapter.NotifyDataSetChanged ();
		}

		/// <summary>
		/// Loads the clauses of the category_id argument through a new store.
		/// </summary>
		private async Task<List<Clause>> LoadClauses ()
		{
			var store = new ClauseStore ();
			var clauses = await store.AllItemsAsync ();
			// Every clause is loaded and then filtered in memory. The category id is compared with
			// string equality, so it must match exactly, including case.
			return clauses.FindAll (clause => clause.CategoryID == Arguments.GetString (CATEGORY_ID));
		}

		private void OnClauseSelected (object sender, AdapterView.ItemClickEventArgs e)
		{
			// The tapped position indexes the adapter, which holds the filtered clauses in load
			// order.
			var clause = adapter.GetItem (e.Position);
			this.Publish (new ShowClauseEvent (clause));
		}
	}
}
