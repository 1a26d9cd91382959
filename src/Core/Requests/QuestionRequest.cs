/*
 * Points at the question-of-the-day endpoint under the API base address.
 */
using System;

namespace Syrodor.Core.Requests
{
    public class QuestionRequest : SyrodorApiRequest
    {
        public override Uri RequestUri { get { return new Uri(ApiUri, "/ContentService.svc/questionOfTheDay"); } }
    }
}
