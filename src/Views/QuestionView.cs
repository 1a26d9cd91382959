/*
 * Draws one answer row of a quiz: a letter label, the answer text, and correct or incorrect
 * markers. Setting State redraws the row at once through UpdateViewState, which picks the visible
 * marker, the row background and the text color. The constructor inflates the layout into this
 * view, and child views are then found lazily and cached.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;

namespace Syrodor.Views
{
    public class QuestionView : RelativeLayout
    {
        public enum AnswerState
        {
            Unselected,
            Correct,
            Incorrect
        }

        public QuestionView (Context context, IAttributeSet attrs) : base(context, attrs) 
        {
            var inflater = LayoutInflater.From(context);
            // Passing this as the root attaches the inflated views as this view's children, so the
            // lookups below find them.
            inflater.Inflate(Resource.Layout.QuestionView, this);
        }

        /// <summary>
        /// The field starts as Unselected, but nothing is drawn for it until State is set or
        /// UpdateViewState is called.
        /// </summary>
        public AnswerState State {
            get { return state; }
            set {
                state = value;
                UpdateViewState();
            }
        }

        public string Text {
            get { return AnswerText.Text; }
            set { AnswerText.Text = value; }
        }

        TextView Letter 
        {
            get
            {
                if (letter == null) {
                    letter = FindViewById<TextView>(Resource.Id.Letter);
                }
                return letter;
            }
        }

        View Incorrect
        {
            get {
                if (incorrect == null) {
                    incorrect = FindViewById(Resource.Id.Incorrect);
                }
                return incorrect;
            }
        }

        View Correct
        {
            get {
                if (correct == null) {
                    correct = FindViewById(Resource.Id.Correct);
                }
                return correct;
            }
        }

        TextView AnswerText
        {
            get {
                if (answerText == null) {
                    answerText = FindViewById<TextView>(Resource.Id.AnswerText);
                }
                return answerText;
            }
        }

        View Row
        {
            get {
                if (row == null) {
                    row = FindViewById(Resource.Id.Row);
                }
                return row;
            }
        }

        /// <summary>
        /// Read from resources on every call rather than cached.
        /// </summary>
        Color AnsweredTextColor
        {
            get {
                return Resources.GetColor(Resource.Color.AnsweredTextColor);
            }
        }

        Color UnansweredTextColor
        {
            get {
                return Resources.GetColor(Resource.Color.UnansweredTextColor);
            }
        }

        public void UpdateViewState ()
        {
            switch(state) {
                case AnswerState.Unselected:
                    UnansweredState();
                    break;
                case AnswerState.Correct:
                    CorrectState();
                    break;
                case AnswerState.Incorrect:
                    IncorrectState();
                    break;
            }
        }

        static readonly string[] Letters = {"A", "B", "C", "D", "E", "F", "G", "H"};

        /// <summary>
        /// Only the letter shows; the row uses the question_row drawable and the unanswered text
        /// color.
        /// </summary>
        void UnansweredState ()
        {
            Letter.Visibility = ViewStates.Visible;
            Incorrect.Visibility = ViewStates.Gone;
            Correct.Visibility = ViewStates.Gone;
            Row.SetBackgroundResource(Resource.Drawable.question_row);
            AnswerText.SetTextColor(UnansweredTextColor);
        }

        /// <summary>
        /// The correct marker replaces the letter, and the row gets a color background.
        /// </summary>
        void CorrectState ()
        {
            Letter.Visibility = ViewStates.Gone;
            Incorrect.Visibility = ViewStates.Gone;
            Correct.Visibility = ViewStates.Visible;
            Row.SetBackgroundResource(Resource.Color.question_row_correct);
            AnswerText.SetTextColor(AnsweredTextColor);
        }

        void IncorrectState ()
        {
            Letter.Visibility = ViewStates.Gone;
            Incorrect.Visibility = ViewStates.Visible;
            Correct.Visibility = ViewStates.Gone;
            Row.SetBackgroundResource(Resource.Color.question_row_incorrect);
            AnswerText.SetTextColor(AnsweredTextColor);
        }

        /// <summary>
        /// Index 0 gives "A" and 7 gives "H"; any index outside 0 to 7 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetLetterIndex (int index)
        {
            Letter.Text = Letters[index];
        }

        private TextView letter;
        private View incorrect;
        private View correct;
        private TextView answerText;
        private View row;
        private QuestionView.AnswerState state;
    }
}
