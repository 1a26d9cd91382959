/*
 * Date picker dialog fragment that starts from a date passed in its argument bundle, or from now
 * if none was passed. OnDateSet only records the pick, and OnDismiss reports it through
 * OnRecoDateSelected.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V4.App;
using Android.Content;

namespace Syrodor.Dialogs
{
	public class RecoDatePickerDialog
		: Android.Support.V4.App.DialogFragment, DatePickerDialog.IOnDateSetListener
	{
		const string RECO_DATE = "reco_date";

		public Action<DateTime> OnRecoDateSelected { get; set; }
		public DateTime SelectedDate;

		public RecoDatePickerDialog()
		{
		}

		public static RecoDatePickerDialog Create()
		{
			return new RecoDatePickerDialog();
		}

		/// <summary>
		/// The date is stored as ticks in the arguments bundle, so it survives Android recreating
		/// the fragment.
		/// </summary>
		public static RecoDatePickerDialog Create(DateTime recoTime)
		{
			var bundle = new Bundle();
			bundle.PutLong(RECO_DATE, recoTime.Ticks);

			var datePicker = new RecoDatePickerDialog();
			datePicker.Arguments = bundle;
			return datePicker;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			if (Arguments != null && Arguments.ContainsKey(RECO_DATE))
			{
				SelectedDate = new DateTime(Arguments.GetLong(RECO_DATE));
			}
			else
			{
				SelectedDate = DateTime.Now;
			}

			// Android counts months from zero, so March (3) is passed as 2, and OnDateSet adds the
			// one back.
			return new DatePickerDialog(Activity, this, SelectedDate.Year, SelectedDate.Month - 1, SelectedDate.Day);
		}

		public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			SelectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
		}

		public override void OnDismiss(IDialogInterface dialog)
		{
			base.OnDismiss(dialog);
			if (OnRecoDateSelected != null)
			{
				OnRecoDateSelected(SelectedDate);
				// Cleared after one call, so a later dismissal does not report again; a dismissal
				// without a pick reports the starting date.
				OnRecoDateSelected = null;
			}
		}
	}
}
