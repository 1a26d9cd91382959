/*
 * Data contract for a clause category: the feed field ItemID maps to Id and Category maps to
 * Title. Nested Clauses are read from the feed, but Ignore keeps SQLite from storing them.
 */
using System.Collections.Generic;
using Android.Runtime;
using Syrodor.Core;
using Android.Util;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
    [DataContract]
    public class Category : Model
    {
        [DataMember(Name="ItemID")] 
        public string Id { get; set; }

        [DataMember(Name="Category")]
        public string Title { get; set; }

        [DataMember, Ignore]
        public List<Clause> Clauses { get; set; }

        public Category() { }
        public override string ToString()
        {
            return Title;
        }
    }
}
