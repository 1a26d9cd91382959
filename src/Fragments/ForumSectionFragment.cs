/*
 * Lists the questions of one legal forum section, named by the id in the fragment's arguments, and
 * publishes a ShowLegalQuestionEvent when one is tapped. OnCreateView attaches the adapter before
 * starting the asynchronous load, because LoadQuestions adds its results to that adapter.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Models.LegalForum;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
	public class ForumSectionFragment
		: BaseFragment
	{
		const string SECTION_ID = "section_id";

		Adapter adapter;

		public string SectionId
		{
			get { return Arguments.GetString(SECTION_ID); }
		}

		#region BaseFragment

		protected override int ActionBarTitle
		{
			get { return Resource.String.legal_forum_title; }
		}

		#endregion


		public ForumSectionFragment()
		{
		}

		public static ForumSectionFragment Create(string sectionId)
		{
			var bundle = new Bundle();
			bundle.PutString(SECTION_ID, sectionId);

			var fragment = new ForumSectionFragment();
			fragment.Arguments = bundle;
			return fragment;
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.ForumSectionFragment, container, false);

			var questionsList = view.FindViewById<ListView>(Resource.Id.questions_list);
			adapter = new Adapter(Activity);
			questionsList.Adapter = adapter;
			questionsList.ItemClick += OnQuestionSelected;

			LoadQuestions();

			return view;
		}

		public async void LoadQuestions()
		{
			var questions = await new ForumStore(Core.Database.Open()).GetQuestionsForAsync(SectionId);
			adapter.AddAll(questions);
		}

		public void OnQuestionSelected(object sender, ListView.ItemClickEventArgs e)
		{
			// The clicked position indexes straight into the adapter, so the published id is that
			// row's question.
			var question = adapter.GetItem(e.Position);
			this.Publish(new Core.Events.ShowLegalQuestionEvent(question.Id));
		}

		#region Adapter

		class Adapter : SyrodorArrayAdapter<LegalQuestion>
		{
			public Adapter(Android.Content.Context context)
				: base(context)
			{
			}

			public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
			{
				View view;
				ViewHolder viewHolder;
				// A null convertView means there is no row to recycle, so one is inflated and its
				// text view is cached in Tag; otherwise the cached holder is reused and
				// FindViewById is skipped.
				if (convertView == null)
				{
					view = InflateListItem();
					viewHolder = new ViewHolder();
					viewHolder.Title = view.FindViewById<TextView>(Android.Resource.Id.Text1);
					view.Tag = viewHolder;
				}
				else
				{
					view = convertView;
					viewHolder = (ViewHolder)view.Tag;
				}

				var question = GetItem(position);

				viewHolder.Title.Text = Preview(question.Question);
				return view;
			}

			static string Preview(string questionText)
			{
				// A 350-character question gives a length of 200 and shows its first 200
				// characters; a 50-character one is shown whole.
				var length = System.Math.Min(questionText.Length, 200);
				return questionText.Substring(0, length);
			}

			/// <summary>
			/// Derives from Java.Lang.Object because View.Tag only holds Java objects.
			/// </summary>
			class ViewHolder
				: Java.Lang.Object
			{
				public TextView Title;
			}
		}

		#endregion

	}
}
