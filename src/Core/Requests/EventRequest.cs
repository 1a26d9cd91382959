/*
 * Builds the events endpoint address and sends the value given to the constructor as the
 * fromDateTicks query value.
 */
using System;

namespace Syrodor.Core.Requests
{
    public class EventRequest : SyrodorApiRequest
    {
        readonly long ticks;

        public EventRequest(long since)
        {
            ticks = since;
        }

        public override Uri RequestUri
        {
            get {
                var endpoint = string.Format("/ContentService.svc/events?fromDateTicks={0}", ticks);
                return new Uri(ApiUri, endpoint);
            }
        }
    }
}
