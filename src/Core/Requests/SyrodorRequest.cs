using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Syrodor.Core.Requests
{
    
        /// <summary>
        /// Base class handling the boilerplate api configuration.
        /// </summary>
    public abstract class SyrodorRequest
    {

        public abstract Uri RequestUri { get; }

        protected HttpClient WebClient { get; private set; }

        /// <summary>
        /// Setup runs inside the constructor, so any override of SetupHttpConnection runs before
        /// the subclass constructor body does.
        /// </summary>
        public SyrodorRequest()
        {
            // Decompression is handled by the handler, matching the gzip Accept-Encoding header
            // added in setup.
            var handler = new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate };
            WebClient = new HttpClient(handler);
            SetupHttpConnection(WebClient);
        }

        /// <summary>
        /// Gets the Uri of the content website.
        /// </summary>
        /// <value>The content URI.</value>
        public Uri ContentUri
        {
            get { return Settings.ContentUrl; }
        }

        ///
        /// Setup the HTTP connection to handle the "Accept-Encoding: gzip" header
        /// and set the amount of time to wait for a response to two minutes.
        ///
        /// <param name="client">The HttpClient to setup.</param>
        public virtual void SetupHttpConnection(HttpClient client)
        {
            // Sets the timeout on WebClient rather than on the client argument; the constructor
            // passes WebClient, so the two are the same object there.
            WebClient.Timeout = TimeSpan.FromSeconds(Settings.HttpTimeout);
            var headers = client.DefaultRequestHeaders;

            headers.Add("x-syrodor-application", Settings.SyrodorApplicationHeader);
            headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
        }

        ///
        /// Contacts the server and gets the response as a Stream in an asynchronous operation.
        ///
        /// <returns>A Task that represents the response from the server in a Stream </returns>
        /// <exception cref="FailedApiRequest">Thrown if there is an error connecting to the server.</exception>
        public virtual async Task<Stream> GetStreamAsync()
        {
            try
            {
                return await WebClient.GetStreamAsync(RequestUri);
            }
            catch (Exception ex) when (ex is WebException || ex is HttpRequestException)
            {
                throw new FailedApiRequest(RequestUri, ex.Message);
            }
        }

        /// <summary>
        /// Cancels every pending request on this client.
        /// </summary>
        public void Cancel()
        {
            WebClient.CancelPendingRequests();
        }
    }
}
