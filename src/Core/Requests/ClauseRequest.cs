/*
 * Fixes the clause URL for a session at construction: Id "abc" gives
 * /ContentService.svc/clauses/abc/root, resolved against ApiUri.
 */
using System;
using System.Net.Http;

using Syrodor.Core.Models;

namespace Syrodor.Core.Requests
{
	public class ClauseRequest : SyrodorApiRequest
	{
        readonly Uri uri;

        public ClauseRequest(Session session) {
            uri = new Uri (ApiUri, String.Format ("/ContentService.svc/clauses/{0}/root", session.Id));
        }

        public override Uri RequestUri {
            get { return uri; }
        }
	}
}
