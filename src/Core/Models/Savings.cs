/*
 * Savings offer row for SQLite, holding its logo address as a parsed Uri behind LogoUrl.
 */
using System;
using SQLite;
using System.Runtime.Serialization;
using System.Linq;

namespace Syrodor.Core.Models
{
    public class Savings : Model
    {
        private Uri logoUri;

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [DataMember]
        public String InnerHtml { get; set; }

        [DataMember]
        public String LogoUrl {
            get { return logoUri == null ? null : logoUri.ToString (); }
            // Null clears the logo; other text must be an absolute URI, else the constructor
            // throws.
            set { logoUri = value == null ? null : new Uri (value); }
        }

        [DataMember]
        public String Title { get; set; }

        [Ignore]
        public Uri LogoUri {
            get { return logoUri; }
        }

        public String LogoFilename {
            // Last path segment: "/img/logo.png" gives "logo.png"; needs a logo.
            get { return LogoUri.Segments.Last (); }
        }
    }
}
