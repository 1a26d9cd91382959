/*
 * List adapters that show each item in Android's built-in single-line text layout. The
 * SyrodorPedia subclass adds nothing to the generic base.
 */
using Android.Content;
using Android.Views;
using Syrodor.Core.Models;

namespace Syrodor.Fragments
{
	public abstract class SyrodorArrayAdapter<T> : SupportArrayAdapter<T>
	{
		private readonly LayoutInflater inflater; 

		public SyrodorArrayAdapter(Context context) : base(context, Android.Resource.Layout.SimpleListItem1, Android.Resource.Id.Text1)
		{
			inflater = LayoutInflater.FromContext(context);
		}

		public View InflateListItem()
		{
			// Inflates without attaching to a parent, so the caller decides where the returned
			// view goes.
			return inflater.Inflate(Android.Resource.Layout.SimpleListItem1, null, false);
		}
	}

	public class SyrodorPediaAdapter : SyrodorArrayAdapter<SyrodorPedia>
	{
		public SyrodorPediaAdapter(Context context) : base(context)
		{
		}
	}
}
