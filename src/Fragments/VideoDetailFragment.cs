/*
 * Shows one video, looked up by an Id kept in the fragment's arguments. Create puts the Id into a
 * Bundle under VIDEO_ID. OnCreateView inflates the layout, wires the image's click to OpenVideo
 * and starts LoadVideo without waiting, so the view is returned empty and filled in once the
 * store's lookup finishes. The loaded video is also kept in the video field, which OpenVideo reads
 * for its Url.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using UrlImageViewHelper;

namespace Syrodor.Fragments
{
    /// <summary>
    /// One video: title, description, views, duration and image; tapping the image opens the
    /// video's URL.
    /// </summary>
    public class VideoDetailFragment : BaseFragment
    {
        const string VIDEO_ID = "video_id";

        Video video;

        protected override int ActionBarTitle
        {
            get { return Resource.String.Videos; }
        }

        public static VideoDetailFragment Create(string videoId)
        {
            var args = new Bundle();
            // Keeping the Id in Arguments rather than in a field lets Android hand it back when it
            // re-creates the fragment.
            args.PutString(VIDEO_ID, videoId);

            var fragment = new VideoDetailFragment();
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_video_detail, container, false);
            view.FindViewById<ImageView>(Resource.Id.image).Click += OpenVideo;

            LoadVideo(view);

            this.LogEvent("VideoDetail");
            return view;
        }

        async void LoadVideo(View view)
        {
            var store = new VideoStore(Core.Database.Open());
            video = await store.FindAsync(Arguments.GetString(VIDEO_ID));

            view.FindViewById<TextView>(Resource.Id.title).Text = video.Title;
            view.FindViewById<TextView>(Resource.Id.body).Text = video.Description;
            view.FindViewById<TextView>(Resource.Id.view_count).Text = video.Views;
            view.FindViewById<TextView>(Resource.Id.duration).Text = video.DurationString;
            view.FindViewById<ImageView>(Resource.Id.image).SetUrlDrawable(video.ImageUrl, Resource.Drawable.default_video_image);
        }

        void OpenVideo(object sender, System.EventArgs e)
        {
            // A tap before LoadVideo has finished finds video null and does nothing.
            if (video != null) {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(video.Url)));
            }
        }
    }
}
