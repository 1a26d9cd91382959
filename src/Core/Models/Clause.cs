/*
 * One clause, deserialized from the feed and stored in SQLite with Id as its key. The feed's
 * ParentItemID is kept as CategoryID, and ClauseID is a field separate from the ItemID-based Id.
 * ToString shows the title.
 */
using Android.Runtime;

using Syrodor.Core;
using Android.Util;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
    [DataContract]
    public class Clause : Model
    {
        [DataMember(Name="ItemID"), PrimaryKey] 
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Content { get; set; }

        [DataMember(Name = "ParentItemID")]
        public string CategoryID { get; set; }

        [DataMember]
        public string ClauseID { get; set; }

        public Clause() { }

        public override string ToString()
        {
            return Title;
        }
    }
}
