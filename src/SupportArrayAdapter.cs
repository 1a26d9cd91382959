using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace Syrodor
{
	/// <summary>
	/// ArrayAdapter with an AddAll that adds one item at a time, since the platform's addAll is
	/// missing before Honeycomb.
	/// </summary>
	public class SupportArrayAdapter<T> : ArrayAdapter<T>
	{
		public SupportArrayAdapter (Context context, int resource) : base (context, resource)
		{
		}

		public SupportArrayAdapter (Context context, int resource, int textViewResourceId) : base (context, resource, textViewResourceId)
		{
		}

		public SupportArrayAdapter (Context context, int resource, T[] objects) : base (context, resource, objects)
		{
		}

		public SupportArrayAdapter (Context context, int resource, int textViewResourceId, T[] objects) : base (context, resource, textViewResourceId, objects)
		{
		}

		public void AddAll (IEnumerable<T> items)
		{
			foreach (var item in items) {
				Add (item);
			}
		}
	}
}
