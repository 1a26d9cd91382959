/*
 * A question record keyed by ItemID. Its choices are read under the name "MultipleChoise" but are
 * marked Ignore, so SQLite does not store them.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using SQLite;

namespace Syrodor.Core.Models
{
	[DataContract]
	public class Question : Model
	{
		[DataMember(Name="ItemID")]
		[PrimaryKey]
		public string Id { get; set; }

		[DataMember]
		public string ParentItemID { get; set; }

		[DataMember]
		public string QuestionText { get; set; }

		[DataMember]
		public string ShareLink { get; set; }

		[DataMember(Name="MultipleChoise")]
		[Ignore]
		public List<Choice> Choices { get; set; }
	}
}
