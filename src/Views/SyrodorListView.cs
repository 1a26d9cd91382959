/*
 * A ListView whose two-argument constructor applies the theme's listViewStyle attribute as its
 * default style.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Syrodor.Views
{
	public class SyrodorListView : ListView
	{
		public SyrodorListView(Context context) : this(context, null)
		{
		}

		public SyrodorListView(Context context, IAttributeSet attrs) : base(context, attrs, Resource.Attribute.listViewStyle)
		{
		}
	}
}
