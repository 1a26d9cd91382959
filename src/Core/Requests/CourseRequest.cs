/*
 * Builds the courses URI for a session's user, reading the session id once at construction.
 */
using System;
using Syrodor.Core.Models;

namespace Syrodor.Core.Requests
{
    public class CourseRequest : SyrodorApiRequest
    {
        private readonly string sessionId;

        public CourseRequest(Session session)
        {
            sessionId = session.Id;
        }

        public override Uri RequestUri
        {
            // The leading slash replaces any path in ApiUri.
            get { return new Uri(ApiUri, string.Format("/CollegeService.svc/users/{0}/courses", sessionId)); }
        }
    }
}
