/*
 * Question-of-the-day screen. OnCreateView sets the fonts, builds refresh and share handlers and a
 * list adapter of choices, then calls LoadQuestion. LoadQuestion reads the latest question from a
 * QuestionStore and fills the heading, the text and the choices, or shows a toast when there is
 * none. Tapping an unanswered choice marks it selected, and the adapter then draws that row with
 * its feedback and a correct or incorrect state. The fragment also serves as the refresh handler's
 * sync provider: it builds a QuestionSync for a connection and reloads the question when a refresh
 * completes.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Sync;
using Android.Graphics;
using Syrodor.Views;
using Android.Util;
using Android.Text;

namespace Syrodor.Fragments {
	/// <summary>
	/// Implementing ISyncProvider is what lets the RefreshButtonHandler built with 'this' reach
	/// CreateSync and the OnRefresh callbacks.
	/// </summary>
	public class QuestionOfTheDayFragment : BaseFragment, RefreshButtonHandler<QuestionSync>.ISyncProvider {
		RefreshButtonHandler<QuestionSync> refreshButtonHandler;
		ShareButtonHandler shareButtonHandler;
		TextView questionFor;
		TextView questionText;
		Adapter adapter;
		/// <summary>
		/// Null until LoadQuestion finds a question; sharing checks this first.
		/// </summary>
		Question question;

		protected override int ActionBarBackgroundColor {
			get { return Resource.Color.actionbar_blue; }
		}

		protected override int ActionBarTitle {
			get { return Resource.String.qotd; }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			var view = inflater.Inflate(Resource.Layout.fragment_qotd, container, false);

			var blackFont = Typeface.CreateFromAsset(Activity.Assets, Syrodor.Core.Settings.Fonts.RobotoBlack);
			var lightFont = Typeface.CreateFromAsset(Activity.Assets, Syrodor.Core.Settings.Fonts.RobotoLight);

			questionFor = view.FindViewById<TextView>(Resource.Id.question_for);
			questionFor.Typeface = blackFont;

			questionText = view.FindViewById<TextView>(Resource.Id.question_text);
			questionText.Typeface = lightFont;

			// Both handlers are made here, before the options menu uses them, and are disposed in
			// OnDestroyView.
			refreshButtonHandler = new RefreshButtonHandler<QuestionSync>(Activity, this);
			shareButtonHandler = new ShareButtonHandler(OnShareButtonClicked);

			var listView = view.FindViewById<ListView>(Resource.Id.choices);
			adapter = new Adapter(Activity);
			listView.Adapter = adapter;

			// A plain item tap submits the answer; there is no separate confirm step.
			listView.ItemClick += OnSubmitAnswer;

			LoadQuestion();

			this.LogEvent("QuestionOfTheDay");

			return view;
		}

		void OnShareButtonClicked() {
			// question is null until loading succeeds, and a tap before then shares nothing.
			if(question == null) {
				return;
			}

			var intent = new Intent(Intent.ActionSend);
			intent.SetType("text/plain");

			var title = "SYRODOR College Question of the Day";
			var text = string.Format("{0}: {1}", title, question.ShareLink);

			intent.PutExtra(Intent.ExtraTitle, title);
			intent.PutExtra(Intent.ExtraSubject, title);
			intent.PutExtra(Intent.ExtraText, text);
			intent.PutExtra(Intent.ExtraHtmlText, Html.FromHtml(text).ToString());

			StartActivity(Intent.CreateChooser(intent, "Share"));
		}

		public void OnSubmitAnswer(object sender, AdapterView.ItemClickEventArgs e) {
			var choice = adapter.GetItem(e.Position);
			// Taps on a choice that is not IsUnanswered are ignored, so an answer cannot be
			// changed this way.
			if(choice.IsUnanswered) {
				choice.Selected = true;
				// Tells the list to redraw, so GetView shows the selected row with its feedback.
				adapter.NotifyDataSetInvalidated();
			}
		}

		async void LoadQuestion() {
			var store = new QuestionStore(Core.Database.Open());
			// The field is overwritten even with null, so a reload that finds nothing makes
			// sharing do nothing again.
			question = await store.LatestAsync();

			if(question == null) {
				MissingQuestionOfTheDay();
			} else {
				OnQuestionLoaded(question);
			}
		}

		void MissingQuestionOfTheDay() {
			Toast.MakeText(Activity, "Missing Question of the Day", ToastLength.Short).Show();
		}

		void OnQuestionLoaded(Question question) {
			//Set Question of the Day for
			questionFor.Text = string.Format("Question for {0}", DateTime.Now.ToString("MMMM d, yyyy"));
			questionText.Text = question.QuestionText;
			// Clearing before AddAll makes a reload after refresh replace the choices instead of
			// appending to them.
			adapter.Clear();
			adapter.AddAll(question.Choices);
			adapter.NotifyDataSetChanged();
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
			base.OnCreateOptionsMenu(menu, inflater);
			// Drops other items so the menu holds just refresh and then share.
			menu.Clear();

			refreshButtonHandler.OnCreateOptionsMenu(menu, inflater);
			shareButtonHandler.OnCreateOptionsMenu(menu, inflater);
		}

		public override bool OnOptionsItemSelected(IMenuItem item) {
			// Short-circuit: the first handler that claims the item ends the chain. The base only
			// sees items neither handler took.
			return refreshButtonHandler.OnOptionsItemSelected(item) || shareButtonHandler.OnOptionsItemSelected(item) || base.OnOptionsItemSelected(item);
		}

		public override void OnDestroyView() {
			// Both handlers were created in OnCreateView, so they are non-null here.
			refreshButtonHandler.Dispose();
			shareButtonHandler.Dispose();
			base.OnDestroyView();
		}

		/// <summary>
		/// Supplies the ISyncProvider contract: a QuestionSync bound to the given connection.
		/// </summary>
		public QuestionSync CreateSync(SQLite.SQLiteConnection connection) {
			return new QuestionSync(connection);
		}

		public void OnRefreshComplete() {
			// Re-reads from the store so the screen shows whatever the sync wrote.
			LoadQuestion();
		}

		public void OnRefreshError(Exception e) {
			// A failed sync leaves the current question on screen and only shows a toast.
			Toast.MakeText (Activity, Resource.String.refresh_error, ToastLength.Short).Show ();
		}

		public void OnRefreshCancelled() {
			//do nothing
		}

		/// <summary>
		/// GetView builds every row as a QuestionView in code, so it never uses the layout and text
		/// id passed to the base constructor.
		/// </summary>
		private class Adapter : SupportArrayAdapter<Choice> {
			const int Layout = Resource.Layout.list_question;

			public Adapter(Context context) : base(context, Layout, Resource.Id.choice_text){}
			public override View GetView(int position, View convertView, ViewGroup parent) {
				QuestionView view;
				// Recycled rows are reused. convertView can be cast to QuestionView because
				// GetView creates every row of this adapter.
				if(convertView == null) {
					view = new QuestionView(parent.Context, null);
				} else {
					view = (QuestionView)convertView;
				}

				var choice = GetItem(position);
				view.SetLetterIndex(position);
				// A selected choice shows its Feedback in place of its Content, with a Correct or
				// Incorrect state. Other choices show their Content as Unselected.
				if(choice.Selected) {
					view.Text = choice.Feedback;
					if(choice.AnsweredCorrectly) {
						view.State = QuestionView.AnswerState.Correct;
					} else {
						view.State = QuestionView.AnswerState.Incorrect;
					}
				} else {
					view.State = QuestionView.AnswerState.Unselected;
					view.Text = choice.Content;
				}
				return view;
			}
		}
	}
}
