/*
 * A node in a tree of entries, read from the feed and stored in SQLite keyed by Id. Children
 * arrive nested but are not stored, so a saved row keeps its place in the tree only through the
 * indexed ParentId, plus the stored HasChildren flag.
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
    public class SyrodorPedia : Model
    {
    	[DataMember(Name="ItemID"), PrimaryKey] 
    	public string Id { get ; set; }

    	[DataMember] 
    	public string Title { get ; set; }

    	[Indexed, DataMember(Name = "ParentItemID")] 
    	public string ParentId { get ; set; }

    	[DataMember] 
    	public bool HasChildren { get ; set; }

    	[DataMember] 
    	public string Contents {get; set; }

    	[Ignore, DataMember] 
    	public List<SyrodorPedia> Children { get ; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
