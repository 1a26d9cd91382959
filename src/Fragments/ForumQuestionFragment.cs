/*
 * Shows one legal forum question and its answer, looked up by an id held in the fragment's
 * arguments. Create must be used so the arguments exist. OnCreateView binds the two text views and
 * then starts the asynchronous load that fills them.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Syrodor.Fragments
{
	public class ForumQuestionFragment
		: BaseFragment
	{
		const string QUESTION_ID = "question_id";

		TextView questionView;
		TextView answerView;

		public string QuestionId
		{
			get { return Arguments.GetString(QUESTION_ID); }
		}

		#region BaseFragment

		protected override int ActionBarTitle
		{
			get { return Resource.String.legal_forum_title; }
		}

		#endregion


		public ForumQuestionFragment()
		{
		}

		public static ForumQuestionFragment Create(string questionId)
		{
			var bundle = new Bundle();
			bundle.PutString(QUESTION_ID, questionId);

			var fragment = new ForumQuestionFragment();
			fragment.Arguments = bundle;
			return fragment;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.ForumQuestionFragment, container, false);
			questionView = view.FindViewById<TextView>(Resource.Id.question);
			answerView = view.FindViewById<TextView>(Resource.Id.answer);

			LoadQuestion(QuestionId);
			return view;
		}

		/// <summary>
		/// Async void, so it returns at its first await; the views are filled once the store lookup
		/// completes, and an exception there never reaches the caller.
		/// </summary>
		public async void LoadQuestion(string questionId)
		{
			var question = await new Core.Stores.ForumStore(Core.Database.Open()).FindQuestionAsync(questionId);
			questionView.Text = question.Question;
			answerView.Text = question.Answer;
		}
	}
}
