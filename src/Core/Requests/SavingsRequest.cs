/*
 * Targets the member savings endpoint; its leading slash makes the path replace any path ApiUri
 * carries.
 */
using System;

namespace Syrodor.Core.Requests
{
    public class SavingsRequest : SyrodorApiRequest
    {
        public SavingsRequest ()
        {
        }

        public override Uri RequestUri {
            get {
                return new Uri (ApiUri, "/contentservice.svc/membersavings");
            }
        }
    }
}
