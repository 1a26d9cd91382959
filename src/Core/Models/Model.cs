using SQLite;

namespace Syrodor.Core.Models
{
    /// <summary>
    /// Common base for the stored model types.
    /// </summary>
    public abstract class Model
    {
        protected Model ()
        {
        }
    }
}
