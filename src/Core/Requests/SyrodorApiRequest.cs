using Syrodor.Core.Models;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Syrodor.Core.Requests
{
    public abstract class SyrodorApiRequest : SyrodorRequest
    {
        public Uri ApiUri
        {
            get { return Settings.ApiUrl; }
        }

        protected SyrodorApiRequest()
        {
        }

        /// <summary>
        /// Sets up the HTTP connection to handle gzip compression and designate the response as JSON.
        /// </summary>
        /// <param name="client">The HttpClient to setup.</param>
        public override void SetupHttpConnection (HttpClient client)
        {
            base.SetupHttpConnection (client);

            var headers = client.DefaultRequestHeaders;

            headers.Accept.Add (new MediaTypeWithQualityHeaderValue ("application/json"));
        }
    }
}
