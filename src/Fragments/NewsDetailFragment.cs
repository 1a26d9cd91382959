/*
 * Shows one news article chosen by id. Create stores the id in the fragment's arguments.
 * OnCreateView finds the views, routes link taps in the body to an outside viewer, and starts
 * LoadArticle, which reads the article from a NewsStore and fills the views. The options menu
 * holds only a share action, which sends the title and share link through a chooser; the share
 * handler is disposed on detach.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Android.Text;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using UrlImageViewHelper;

namespace Syrodor.Fragments {
	public class NewsDetailFragment : BaseFragment {
		/// <summary>
		/// Bundle key written by Create and read back in OnCreateView.
		/// </summary>
		const string ARTICLE_ID = "article_id";

		TextView title;
		TextView date;
		ImageView image;
		WebView body;
		ShareButtonHandler shareButtonHandler;

		NewsItem article;

		protected override int ActionBarTitle {
			get { return Resource.String.news; }
		}

		/// <summary>
		/// The id travels in Arguments rather than a constructor, so it survives when the system
		/// recreates the fragment.
		/// </summary>
		public static NewsDetailFragment Create(int articleId) {
			var args = new Bundle();
			args.PutInt(ARTICLE_ID, articleId);

			var fragment = new NewsDetailFragment();
			fragment.Arguments = args;
			return fragment;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			var view = inflater.Inflate(Resource.Layout.fragment_news_detail, container, false);

			title = view.FindViewById<TextView>(Resource.Id.news_title);
			date = view.FindViewById<TextView>(Resource.Id.news_date);
			image = view.FindViewById<ImageView>(Resource.Id.news_article_image);
			body = view.FindViewById<WebView>(Resource.Id.news_article_body);
			// The Client sends every link tap in the body to an outside viewer instead of
			// navigating inside this WebView.
			body.SetWebViewClient(new Client(Activity));

			// An instance built through Create always has the key. Without it the view is refused
			// with an ArgumentException.
			if(Arguments.ContainsKey(ARTICLE_ID)) {
				LoadArticle(Arguments.GetInt(ARTICLE_ID));
			} else {
				throw new ArgumentException("Must specify and article_id");
			}

			return view;
		}

		/// <summary>
		/// Stores the article for sharing and fills the title, date, image and body from it.
		/// </summary>
		async void LoadArticle(int articleId) {
			// Each load opens its own database connection.
			var store = new NewsStore(Core.Database.Open());
			article = await store.FindAsync(articleId);
			title.Text = article.Title;
			date.Text = article.Date.ToSyrodorLongDateString();
			if(article.HasImage) {
				// Resource.Drawable.icon is passed as the fallback drawable. Without HasImage the
				// ImageView keeps what the layout gave it.
				image.SetUrlDrawable(article.ImagePath, Resource.Drawable.icon);
			}
			body.LoadHtml(article.Text);
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) {
			base.OnCreateOptionsMenu(menu, inflater);
			// Clears items added earlier, so only the share action shows.
			menu.Clear();

			shareButtonHandler = new ShareButtonHandler(OnShareButtonClicked);
			shareButtonHandler.OnCreateOptionsMenu(menu, inflater);
		}

		void OnShareButtonClicked() {
			// A tap before LoadArticle has finished, while article is still null, shares nothing.
			if(article == null) {
				return;
			}

			var intent = new Intent(Intent.ActionSend);
			intent.SetType("text/plain");

			var title = article.Title;
			// For example, the title "Open house" gives "Open house: " followed by the share link.
			var text = string.Format("{0}: {1}", title, article.ShareLink);

			intent.PutExtra(Intent.ExtraTitle, title);
			intent.PutExtra(Intent.ExtraSubject, title);
			intent.PutExtra(Intent.ExtraText, text);
			// Html.FromHtml(...).ToString() strips markup, so this extra carries plain text.
			intent.PutExtra(Intent.ExtraHtmlText, Html.FromHtml(text).ToString());

			StartActivity(Intent.CreateChooser(intent, "Share"));
		}

		public override bool OnOptionsItemSelected(IMenuItem item) {
			// shareButtonHandler is only set in OnCreateOptionsMenu, so this relies on the menu
			// having been created first.
			return shareButtonHandler.OnOptionsItemSelected(item) || base.OnOptionsItemSelected(item);
		}

		public override void OnDetach()
		{
			// The handler is null when the options menu was never created.
			if(shareButtonHandler != null) {
				shareButtonHandler.Dispose();
			}

			base.OnDetach();
		}

		private class Client : WebViewClient {
			readonly Activity activity;

			public Client(Activity activity) {
				this.activity = activity;
			}

			/// <summary>
			/// Returning true stops the WebView from loading the URL itself. The VIEW intent with
			/// the BROWSABLE category hands the URL to another app.
			/// </summary>
			public override bool ShouldOverrideUrlLoading(WebView view, string url) {
				Intent intent = new Intent();
				intent.SetAction(Intent.ActionView);
				intent.AddCategory(Intent.CategoryBrowsable);
				intent.SetData(Android.Net.Uri.Parse(url));
				activity.StartActivity(intent);

				return true;
			}
		}
	}
}
