using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
    /// <summary>
    /// Common base for the stored model types; marked as a data contract so the serializer accepts
    /// the data-contract models built on it.
    /// </summary>
    [DataContract]
    public abstract class Model
    {
        protected Model ()
        {
        }
    }
}
