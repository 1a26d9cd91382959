/*
 * Builds the request for a session's legal forum root content. It also holds LegalForum, which
 * pairs each heading with its sections and flattens the pairs into lazy sequences of headings,
 * sections and questions.
 */
using System;
using System.Net.Http;
using Syrodor.Core.Models;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Syrodor.Core.Models.LegalForum;
using System.Linq;

namespace Syrodor.Core.Requests
{
    public class LegalForumRequest : SyrodorApiRequest
    {
        readonly string sessionId;

        public LegalForumRequest (Session session)
        {
            // The session id is read once here, so the URI does not follow later changes to the
            // session.
            sessionId = session.Id;
        }

        public override Uri RequestUri {
            get {
                // For a session id of "abc", the path is /ContentService.svc/legal/abc/root,
                // resolved against ApiUri.
                var endpoint = string.Format ("/ContentService.svc/legal/{0}/root", sessionId);
                return new Uri (ApiUri, endpoint);
            }
        }

        public override void SetupHttpConnection (HttpClient client)
        {
            base.SetupHttpConnection (client);

            // This is set after the base setup, so the 180-minute timeout replaces any timeout the
            // base set.
            client.Timeout = TimeSpan.FromMinutes(180);

        }
    }

    [DataContract]
	public class LegalForum : Model {

		/// <summary>
		/// Each pair is one heading and its sections, kept in the order they were given.
		/// </summary>
		private readonly List<KeyValuePair<Heading, Section[]>> Data;

		public LegalForum() {}

		public LegalForum (List<KeyValuePair<Heading, Section[]>> data)
        {
			Data = data;
		}

		// Enumerable Properties

		public IEnumerable<Heading> Headings {
			get { return from kvp in Data select kvp.Key; }
		}

		public IEnumerable<Section> Sections {
			// These LINQ queries are lazy, so every enumeration walks Data again.
			get { return from kvp in Data from s in kvp.Value select s; }
		}

		public IEnumerable<LegalQuestion> Questions {
			// Every section's Questions list must be non-null before this is enumerated, or the
			// query throws.
			get { return from s in Sections from q in s.Questions select q; }
		}

		/// <summary>
		/// Counts headings only, not sections or questions.
		/// </summary>
		public int Count { get { return Data.Count; } }

	}
}
