/*
 * Shows a message with an OK button and a title given either as a string resource id or as text.
 */
using System;
using Android.Support.V4.App;
using Android.Content;
using Android.App;
using Android.OS;

namespace Syrodor.Dialogs
{
    public class SimpleDialog : Android.Support.V4.App.DialogFragment
    {
        String Title;
        int TitleId;
        readonly string Message;

        public SimpleDialog (int titleId, string message)
        {
            TitleId = titleId;
            Message = message;
        }

        public SimpleDialog (string title, string message)
        {
            Title = title;
            Message = message;
        }

        public override Dialog OnCreateDialog (Bundle savedInstanceState)
        {
            var builder = new AlertDialog.Builder (this.Activity)
                .SetMessage (Message)
                .SetPositiveButton (Android.Resource.String.Ok, OkButtonClicked);

            // The id constructor leaves Title null, so a null Title selects the resource id, while
            // the text constructor selects the string.
            return (Title == null ? builder.SetTitle (TitleId) : builder.SetTitle (Title)).Create ();
        }

        /// <summary>
        /// Empty because pressing OK closes the alert dialog by itself.
        /// </summary>
        public void OkButtonClicked (object sender, DialogClickEventArgs args) {} 
    }
}
