/*
 * Requests a content page at a relative URL resolved against ContentUri.
 */
using System;
using Android.Content.Res;
using Android.App;
using Android.OS;
using Android.Content;

namespace Syrodor.Core.Requests
{
    public class ContentRequest : SyrodorRequest
    {
        private readonly string relativeUrl;

        public ContentRequest(string relativeUrl)
        {
            this.relativeUrl = relativeUrl;
        }

        public override Uri RequestUri
        {
            // A leading "/" replaces ContentUri's path, so "/about?app=1" keeps only its scheme
            // and host.
            get { return new Uri(ContentUri, relativeUrl); }
        }
    }
}
