/*
 * Serialized pairing of a course list with a total credit count.
 */
using System.Runtime.Serialization;
namespace Syrodor.Core.Models
{
	[DataContract]
	public class CourseHistory
	{
		[DataMember]
		public Course[] Courses { get; set; }

		[DataMember]
		public int TotalCredits { get; set; }
	}

}
