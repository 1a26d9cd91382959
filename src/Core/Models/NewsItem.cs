/*
 * Holds one stored news entry with its text, image paths, share link and featured flag.
 */
using System;
using SQLite;

namespace Syrodor.Core.Models
{
    public class NewsItem : Model
    {
        [PrimaryKey, AutoIncrement]
        public int Id {
            get;
            set;
        }

        public DateTime Date {
            get; set;
        }
        public string ImagePath {
            get; set;
        }
        public string FeaturedImagePath {
            get; set;
        }
        public string ShareLink {
            get; set;
        }
        public string ShortDescription {
            get; set;
        }
        public string Text {
            get; set;
        }
        public string Title {
            get; set;
        }
        public bool IsFeatured {
            get; set;
        }
        /// <summary>
        /// Only null counts as having no image, so an empty path still gives true.
        /// </summary>
        public bool HasImage {
            get { return ImagePath != null; }
        }
        /// <summary>
        /// Applies the same null test as HasImage, but to FeaturedImagePath.
        /// </summary>
        public bool HasFeatureSizedImage {
            get { return FeaturedImagePath != null; }
        }
    }
}
