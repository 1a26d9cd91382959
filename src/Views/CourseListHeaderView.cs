/*
 * A header for a course list that inflates its own layout and exposes a total-credits text, a RECO
 * date with an edit button, and methods to hide those parts. The constructor looks up all child
 * views once, then hides whichever sections its two flags turn off.
 */
using System;

using Android.Content;
using Android.Views;
using Android.Widget;

namespace Syrodor.Views {

    public class CourseListHeaderView : RelativeLayout {
        TextView recoView;
        TextView recoLabel;
        TextView creditView;
        TextView creditLabel;
        Button editButton;


        public CourseListHeaderView(Context context, bool showReco, bool showCredits) : base(context) {
            var inflater = LayoutInflater.From (context);
            inflater.Inflate (Resource.Layout.course_list_header_view, this, true);

            creditView = FindViewById<TextView> (Resource.Id.TotalCreditText);
            creditLabel = FindViewById<TextView> (Resource.Id.TotalCreditDescription);
            recoView = FindViewById<TextView> (Resource.Id.RecoDate);
            recoLabel = FindViewById<TextView> (Resource.Id.RecoDateLabel);
            editButton = FindViewById<Button> (Resource.Id.EditRecoDate);

            Clickable = false;

            if (!showReco) {
                HideRECODate ();
            }
            if (!showCredits) {
                HideCredits ();
            }
       }

        public string TotalCredits {
            get { return creditView.Text; }
            set { creditView.Text = value; }
        }

        /// <summary>
        /// Write-only; the date is formatted with ToSyrodorDateString into the text view.
        /// </summary>
        public DateTime RECODate {
            set { recoView.Text = value.ToSyrodorDateString (); }
        }

        /// <summary>
        /// Subscriptions are forwarded straight to the edit button's Click, so handlers are
        /// attached to the button itself and removed the same way.
        /// </summary>
        public event EventHandler EditButtonClick {
            add { editButton.Click += value; }
            remove { editButton.Click -= value; }
        }

        /// <summary>
        /// Undoes HideCredits by making both the label and the value visible again.
        /// </summary>
        public void ShowCredits() {
            creditLabel.Visibility = ViewStates.Visible;
            creditView.Visibility = ViewStates.Visible;
        }

        public void HideCredits() {
            creditLabel.Visibility = ViewStates.Gone;
            creditView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Hides the date, its label and the edit button together.
        /// </summary>
        public void HideRECODate() {

            recoView.Visibility = ViewStates.Gone;
            recoLabel.Visibility = ViewStates.Gone;
            editButton.Visibility = ViewStates.Gone;
        }
    }
}
