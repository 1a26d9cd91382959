/*
 * Sends a PUT that records a renewal date for a session, with the date both in the query string
 * and as the plain-text body. Network and HTTP failures are rethrown as FailedApiRequest with the
 * request address and message.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Syrodor.Core.Requests
{
	public class UpdateRecoRenewalDateRequest : SyrodorApiRequest
	{
		public string SessionId;

		public long RenewalDate;

		public override Uri RequestUri
		{
			get
			{
				// For SessionId abc and RenewalDate 42, the path ends in users/abc/reco?date=42
				// and is resolved against ApiUri.
				var relative = string.Format("/PortfolioService.svc/users/{0}/reco?date={1}", SessionId, RenewalDate);
				return new Uri(ApiUri, relative);
			}
		}

		public async Task<HttpResponseMessage> PutAsync()
		{
			try
			{
				var content = new StringContent(RenewalDate.ToString());
				return await WebClient.PutAsync(RequestUri, content);
			}
			catch (Exception exc) when (exc is System.Net.WebException || exc is HttpRequestException)
			{
				throw new FailedApiRequest(RequestUri, exc.Message);
			}
		}
	}
}
