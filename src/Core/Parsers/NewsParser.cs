/*
 * Declares a parser class that holds no state and has only an empty constructor.
 */
namespace Syrodor.Core.Parsers
{
    using Android.Net;
    using System.Runtime.Serialization.Json;
    using Syrodor.Core;
    using Syrodor.Core.Models;
    using Syrodor.Core.Requests;

    public class NewsParser
    {
        public NewsParser ()
        {
        }
    }
}
