using System;

namespace Syrodor.Core.Requests
{
    public class NewsRequest : SyrodorApiRequest
    {

        /// <summary>
        /// Gets the URI used to request the list of news items.
        /// </summary>
        /// <value>The request URI.</value>
        public override Uri RequestUri
        {
            // An absolute path replaces any path already present in ApiUri.
            get { return new Uri(ApiUri, "/ContentService.svc/news"); }
        }
    }
}
