/*
 * Points at a fixed playlist feed under the configured video base address.
 */
using System;

namespace Syrodor.Core.Requests
{
    public class VideoRequest : SyrodorRequest
    {
        public override Uri RequestUri { get { return new Uri(Settings.VideoUrl, "/feeds/api/playlists/PLfOcx0HCeYouiW49KqP3h83QWHw2fYxE1?v=2&alt=jsonc"); } }
    }
}
