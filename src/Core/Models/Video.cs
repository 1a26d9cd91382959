/*
 * Holds one video that is read from a JSON feed through the DataContract names and also stored as
 * a SQLite row keyed by Id. Setting DurationSeconds keeps a matching TimeSpan for display. The
 * nested VideoImages object is kept out of the table and seeds the flat ThumbnailUrl and ImageUrl
 * values, which are the ones stored.
 */
using System;
using System.Runtime.Serialization;
using SQLite;
using Syrodor.Core.Stores;

namespace Syrodor.Core.Models
{
    [DataContract]
    public class Video : Model
    {
        /// <summary>
        /// Written only through the DurationSeconds setter, so duration stays zero until that
        /// setter runs.
        /// </summary>
        int durationSeconds;
        TimeSpan duration;
        string thumbnailUrl;
        string imageUrl;

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "viewCount")]
        public int ViewCount { get; set; }

        [DataMember(Name = "duration")]
        public int DurationSeconds
        {
            get { return durationSeconds; }
            set
            {
                durationSeconds = value;
                // TimeSpan carries extra seconds up into minutes and hours, so 3725 seconds
                // becomes 1 hour 2 minutes 5 seconds.
                duration = new TimeSpan(0,
                                        0,
                                        durationSeconds);
            }
        }

        /// <summary>
        /// Left out of the SQLite table, so the URLs survive storage only through the flat
        /// properties below.
        /// </summary>
        [Ignore]
        [DataMember(Name = "thumbnail")]
        public VideoImages Images { get; set; }

        /* These mirror properties on thumbnail
         * These are cleaner names
         */
        public string ThumbnailUrl
        {
            get { 
                // Copied once from Images on the first read. While Images is null the field stays
                // null, and the copy is tried again on the next read.
                if (thumbnailUrl == null) {
                    thumbnailUrl = Images != null ? Images.ThumbnailUrl : null;
                }
                return thumbnailUrl;
            }
            set { thumbnailUrl = value; }
        }

        public string ImageUrl
        {
            get { 
                if (imageUrl == null) {
                    imageUrl = Images != null ? Images.ImageUrl : null;
                }
                return imageUrl;
            }
            set { imageUrl = value; }
        }

        /// <summary>
        /// Also the value that VideoStore.FindAsync matches on.
        /// </summary>
        [PrimaryKey]
        [DataMember(Name = "id")]
        public string Id { get; set; }

        public TimeSpan Duration { get { return duration; } }
        public string Views { get { return string.Format("{0} views", ViewCount); } }
        /// <summary>
        /// Minutes count the whole duration, so 3725 seconds shows as "62:05".
        /// </summary>
        public string DurationString { get { return string.Format("{0}:{1:00}", (int)Duration.TotalMinutes, Duration.Seconds); } }
        public string Url { get { return string.Format("http://www.youtube.com/watch?v={0}", Id); }}
    }

    [DataContract]
    public class VideoImages
    {
        [DataMember(Name = "sqDefault")]
        public string ThumbnailUrl { get; set; }

        [DataMember(Name = "hqDefault")]
        public string ImageUrl { get; set; }
    }
}
