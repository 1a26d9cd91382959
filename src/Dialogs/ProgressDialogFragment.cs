/*
 * Shows a spinner with a message while a request runs; Create keeps the message in the Arguments
 * bundle, and it is read back when the dialog is built.
 */
namespace Syrodor.Dialogs
{
    using Android.App;
    using Android.OS;
    using Android.Support.V4.App;
    using Android.Content;

    public class ProgressDialogFragment : Android.Support.V4.App.DialogFragment
    {
        const string MESSAGE = "message";

        public string Message {
            get { return Arguments.GetString (MESSAGE); }
        }  

        public ProgressDialogFragment () {}


        public static ProgressDialogFragment Create (string message)
        {
            var arguments = new Bundle ();
            arguments.PutString (MESSAGE, message);

            var toReturn = new ProgressDialogFragment ();
            toReturn.Arguments = arguments;
            return toReturn;
        }

        public override Dialog OnCreateDialog (Bundle savedInstanceState)
        {
            var progressDialog = new Android.App.ProgressDialog (this.Activity);
            progressDialog.SetMessage (Message);
            // Indeterminate because no progress amount is known; with cancel turned off, back
            // presses and outside taps leave it open, so code must dismiss it.
            progressDialog.Indeterminate = true;
            progressDialog.SetCancelable (false);
            return progressDialog;
        }
    }
}
