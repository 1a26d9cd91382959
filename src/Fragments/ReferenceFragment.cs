/*
 * Shows a three-tab reference screen whose action bar tabs switch a ViewFlipper between clause
 * categories, a legal forum index and a pedia list. OnCreateView builds the three lists in tab
 * order, so tab i shows flipper child i. It then fills all three adapters asynchronously from one
 * database connection. A tap on any list publishes an event for that item and logs a named event.
 * The tap handlers are attached in OnCreateView and removed in OnDestroyView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;

using Syrodor.Core.Models;
using Syrodor.Core.Models.LegalForum;
using Syrodor.Core.Events;
using Syrodor.Core.Stores;
using Syrodor.Views;

namespace Syrodor.Fragments
{
	public class ReferenceFragment : BaseFragment, ActionBar.ITabListener
	{
		private ClauseCategoryAdapter clausesAdapter;
		private LegalForumAdapter legalForumAdapter;
		private SyrodorPediaAdapter oreapediaAdapter;

		private SyrodorListView clauseListView;
		private SyrodorListView legalForumView;
		private SyrodorListView oreapediaListView;

		private ViewFlipper flipper;

		/// <summary>
		/// Index of the current tab and flipper child; it starts at 0, the clauses list.
		/// </summary>
		private int selectedTabIndex = 0;

		protected override int ActionBarTitle {
			get {
				return Resource.String.menu_reference_book;
			}
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);

			this.ActionBar.NavigationMode = (int)Android.App.ActionBarNavigationMode.Tabs;
			int[] tabs = {
				Resource.String.reference_tab_clauses,
				Resource.String.reference_tab_board,
				Resource.String.reference_tab_oreapedia
			};
			for (int i = 0; i < tabs.Length; i++) {
				var tab = this.ActionBar.NewTab ();
				tab.SetText(tabs[i]);
				tab.SetTabListener (this);
				// The tag holds the position, so OnTabSelected can map a tab to the flipper child
				// with the same index.
				tab.SetTag (Java.Lang.Integer.ValueOf (i));
				// The tab at selectedTabIndex is added as selected, which restores the earlier
				// choice when the menu is built again.
				ActionBar.AddTab (tab, i == selectedTabIndex);
			}
		}

		public override View OnCreateView (LayoutInflater inflater,
		                                   ViewGroup container,
		                                   Bundle savedInstanceState)
		{
			flipper = (ViewFlipper) inflater.Inflate (
				Resource.Layout.view_flipper, container, false);			
			var context = inflater.Context;

			clausesAdapter = new ClauseCategoryAdapter (context);
			clauseListView = new SyrodorListView (context);
			clauseListView.Adapter = clausesAdapter;
			clauseListView.ItemClick += OnCategorySelected;
			// AddView order matters: clauses are child 0, forum child 1 and pedia child 2,
			// matching the tab order.
			flipper.AddView (clauseListView);

			legalForumAdapter = new LegalForumAdapter (context);
			legalForumView = new SyrodorListView (context);
			legalForumView.Adapter = legalForumAdapter;
			legalForumView.ItemClick += OnForumSectionClicked;
			flipper.AddView (legalForumView);

			oreapediaAdapter = new SyrodorPediaAdapter (context);
			oreapediaListView = new SyrodorListView (context);
			oreapediaListView.Adapter = oreapediaAdapter;
			oreapediaListView.ItemClick += OnOreapediaClicked;
			flipper.AddView (oreapediaListView);

			FillAdapters ();
			return flipper;
		}

		public override void OnDestroyView ()
		{
			clauseListView.ItemClick -= OnCategorySelected;
			legalForumView.ItemClick -= OnForumSectionClicked;
			oreapediaListView.ItemClick -= OnOreapediaClicked;
			// Detaching the handlers stops these lists from calling back into the fragment after
			// its view is gone.
			base.OnDestroyView ();
		}

		private void OnCategorySelected (object sender, AdapterView.ItemClickEventArgs e)
		{
			var category = clausesAdapter.GetItem (e.Position);
			this.Publish (new ShowClauseListEvent (category));
			this.LogEvent ("Clauses");
		}

		private void OnForumSectionClicked (object sender, AdapterView.ItemClickEventArgs e)
		{
			var row = legalForumAdapter.GetRow (e.Position);
			this.Publish (new ShowForumSectionEvent (row.SectionId));
			this.LogEvent ("LegalForum");
		}

		private void OnOreapediaClicked (object sender, AdapterView.ItemClickEventArgs e)
		{
			var oreapedia = oreapediaAdapter.GetItem (e.Position);
			this.Publish (new ShowSyrodorPediaEvent (oreapedia));
			this.LogEvent ("SYRODORPedia");
		}

		private async void FillAdapters ()
		{
			// One connection is shared by all three stores. The awaits run in sequence, so the
			// forum and pedia lists fill only after the earlier loads finish.
			var connection = Core.Database.Open ();

			var clauseStore = new ClauseStore (connection);
			var categories = await clauseStore.AllCategoriesAsync ();
			clausesAdapter.AddAll (categories);

			var forumStore = new ForumStore (connection);
			var rows = await forumStore.GetHeadingsAsync ();
			legalForumAdapter.AddAll (rows);

			var oreapediaStore = new SyrodorPediaStore (connection);
			var oreapedias = await oreapediaStore.GetChildrenAsync ();
			oreapediaAdapter.AddAll (oreapedias);
		}

		public void OnTabReselected (ActionBar.Tab tab, FragmentTransaction ft)
		{
		}

		public void OnTabSelected (ActionBar.Tab tab, FragmentTransaction ft)
		{
			selectedTabIndex = (int)tab.Tag;
			// flipper is null if a tab is selected before the view exists; the index is still kept
			// for the next tab build.
			if (flipper != null && flipper.DisplayedChild != selectedTabIndex) {
				flipper.DisplayedChild = selectedTabIndex;
			}
		}

		public void OnTabUnselected (ActionBar.Tab tab, FragmentTransaction ft)
		{
		}

		private class LegalForumAdapter : BaseAdapter
		{
			private readonly List<SummaryRow> rows;
			private readonly LayoutInflater inflater;

			public LegalForumAdapter (Context context)
			{
				inflater = LayoutInflater.FromContext (context);
				rows = new List<SummaryRow> ();
			}

			public override int ViewTypeCount {
				get {
					// Forum rows use two layouts, heading and section. GetItemViewType returns
					// row.Type, which Android requires to lie between 0 and 1 here.
					return 2;
				}
			}

			public override int Count {
				get {
					return rows.Count;
				}
			}

			public void AddAll (List<SummaryRow> newRows)
			{
				rows.AddRange (newRows);
				NotifyDataSetChanged ();
			}

			public SummaryRow GetRow (int position)
			{
				return rows [position];
			}

			public override int GetItemViewType (int position)
			{
				var row = rows [position];
				return row.Type;
			}

			public override Java.Lang.Object GetItem (int position)
			{
				// Callers read rows through GetRow, since this always returns null.
				return null;
			}

			public override long GetItemId (int position)
			{
				return position;
			}

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				var row = rows [position];
				int layoutId;
				string title;
				if (row.IsHeading) {
					layoutId = Resource.Layout.forum_row_heading;
					title = row.HeadingTitle;
				} else {
					layoutId = Resource.Layout.forum_row_section;
					title = row.SectionTitle;
				}

				View cellView;
				ViewHolder viewHolder;
				// ListView hands back a recycled view of the same view type, so reusing it assumes
				// every row of one Type uses the same layout. Only new views are inflated and
				// given a ViewHolder, which saves a FindViewById on each reuse.
				if (convertView == null) {
					cellView = inflater.Inflate (layoutId, parent, false);
					viewHolder = new ViewHolder ();
					viewHolder.Title = cellView.FindViewById<TextView> (Resource.Id.title);
					cellView.Tag = viewHolder;
				} else {
					cellView = convertView;
					viewHolder = (ViewHolder)cellView.Tag;
				}

				// A clickable item view consumes its own clicks, so ItemClick, and with it
				// OnForumSectionClicked, fires for section rows but not for headings.
				cellView.Clickable = row.IsHeading;
				viewHolder.Title.Text = title;

				return cellView;
			}

			private class ViewHolder : Java.Lang.Object
			{
				public TextView Title;
			}
		}

		/// <summary>
		/// Adds nothing to SyrodorArrayAdapter beyond fixing the item type to Category for the
		/// clauses tab.
		/// </summary>
		private class ClauseCategoryAdapter : SyrodorArrayAdapter<Category>
		{
			public ClauseCategoryAdapter (Context context) : base (context)
			{
			}
		}
	}
}
