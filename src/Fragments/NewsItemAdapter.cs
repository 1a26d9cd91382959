/*
 * Makes list rows from NewsItem values: each row reuses the view the list passes back or inflates
 * view_news_item, then shows the item's title and its date through ToSyrodorDateString.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Models;

namespace Syrodor.Fragments
{
    /// <summary>
    /// News rows: each article's title and date.
    /// </summary>
    public class NewsItemAdapter : SupportArrayAdapter<NewsItem>
    {
        readonly LayoutInflater inflater;

        public NewsItemAdapter(Context context) : base(context, Resource.Layout.view_news_item)
        {
            inflater = LayoutInflater.From(context);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // With attachToRoot false the new row is not added to parent; the list places it
            // itself.
            var view = convertView ?? inflater.Inflate(Resource.Layout.view_news_item, parent, false);
            var item = GetItem(position);

            view.FindViewById<TextView>(Resource.Id.title).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.date).Text = item.Date.ToSyrodorDateString();

            return view;
        }
    }
}
