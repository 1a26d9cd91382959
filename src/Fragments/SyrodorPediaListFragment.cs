/*
 * Lists the children of the parent ID stored in the fragment's arguments and publishes a
 * ShowSyrodorPediaEvent when one is tapped. The adapter is attached empty and is filled once the
 * asynchronous store query returns.
 */
using System;
using Syrodor.Core.Stores;
using Syrodor.Core.Models;
using Syrodor.Core.Sync;
using Android.Views;
using Android.Widget;
using Android.OS;
using Syrodor.Core.Events;
using System.Collections.Generic;

namespace Syrodor.Fragments
{
	public class SyrodorPediaListFragment : BaseFragment
	{
		private const string PARENT_ID = "parent_id";

		public string ParentId {
			get {
				return Arguments.GetString(PARENT_ID);
			}
		}

		protected override int ActionBarTitle {
			get {
				return Resource.String.oreapedia_title;
			}
		}

		public static SyrodorPediaListFragment Create(string parentId)
		{
			var args = new Bundle();
			args.PutString(PARENT_ID, parentId);
			return new SyrodorPediaListFragment { Arguments = args };
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = (ListView)inflater.Inflate(Resource.Layout.SyrodorPediaList, container, false);
			var adapter = new SyrodorPediaAdapter(inflater.Context);

			view.Adapter = adapter;
			// The item is looked up in the adapter at the tapped position, so entries added after
			// attachment are found.
			view.ItemClick += (s, e) => ShowChildNode(adapter.GetItem(e.Position));

			FillAdapter(adapter);

			return view;
		}

		/// <summary>
		/// Runs on after OnCreateView has returned the view. Rows appear as they are added to the
		/// adapter, which is already attached.
		/// </summary>
		private async void FillAdapter(SyrodorPediaAdapter adapter)
		{
			var store = new SyrodorPediaStore(Core.Database.Open());
			List<SyrodorPedia> children = await store.GetChildrenAsync(ParentId);

			foreach (SyrodorPedia syrodorPedia in children) {
				adapter.Add(syrodorPedia);
			}
		}

		void ShowChildNode(SyrodorPedia syrodorPedia)
		{
			Publish(new ShowSyrodorPediaEvent(syrodorPedia));
		}
	}
}
