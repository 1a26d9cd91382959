/*
 * Builds login requests. The static Create overloads pick a student or a member request by
 * argument count, and MemberLoginRequest composes its URL once, in its constructor, from escaped
 * path segments.
 */
using System;
using System.Net.Http;

using Syrodor.Core.Models;

namespace Syrodor.Core.Requests {
    public abstract class LoginRequest : SyrodorApiRequest
    {
        protected LoginRequest() {}

        public static LoginRequest Create(string studentId, string password) {
            return new StudentLoginRequest (studentId, password);
        }

        public static LoginRequest Create(string memberId, string syrodorBoardId, string password) {
            return new MemberLoginRequest (memberId, syrodorBoardId, password);
        }
    }

    public class MemberLoginRequest : LoginRequest
    {
        readonly Uri uri;

        public MemberLoginRequest(string memberId, string syrodorBoardId, string password) {
            // Segments are placed in member, password, board order, and a null becomes an empty
            // segment: member "m1", password null and board "b2" give
            // /PortfolioService.svc/members/m1//b2.
            var tmpl = "/PortfolioService.svc/members/{0}/{1}/{2}";
            var suburi = String.Format (tmpl,
                Uri.EscapeDataString (memberId ?? String.Empty),
                Uri.EscapeDataString (password ?? String.Empty),
                Uri.EscapeDataString (syrodorBoardId ?? String.Empty));
            uri = new Uri (ApiUri, suburi);
        }

        public override Uri RequestUri {
            get { return uri; }
        }
    }
}
