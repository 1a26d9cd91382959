/*
 * Holds one course record as read from DataContract-serialized data and stored as an SQLite row
 * keyed by CourseID. Unset dates are DateTime.MinValue, which the Has checks treat as absent. The
 * one-letter delivery code is turned into display text.
 */
using System;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
	[DataContract]
	public class Course : Model
	{
		[DataMember(Name="CourseID")]
		[PrimaryKey]
		public int Id { get; set; }

		[DataMember]
		public string CourseName { get; set; }

		[DataMember]
		public DateTime CourseStartDate { get; set; }

		/// <summary>
		/// A plain field without DataMember, so the DataContract serializer neither reads nor
		/// writes it. It stays MinValue unless code sets it.
		/// </summary>
		public DateTime CourseEndDate = DateTime.MinValue;

		[DataMember]
		public string Hours { get; set; }

		[DataMember]
		public string ExamCity { get; set; }

		[DataMember]
		public DateTime ExamDate { get; set; }

		[DataMember]
		public string ExamLocation { get; set; }

		[DataMember]
		public string ExamVenue { get; set; }

		[DataMember]
		public string Location { get; set; }

		[DataMember]
		public string Mark { get; set; }

		[DataMember]
		public int Segment { get; set; }

		[DataMember]
		public string Status { get; set; }

		[DataMember]
		public string Venue { get; set; }

		[DataMember]
		public string OrganisationText { get; set; }

		[DataMember]
		public string CourseCost { get; set; }

		[DataMember]
		public string ScheduleTime { get; set; }

		[DataMember]
		public string ContactTelephone { get; set; }

		[DataMember]
		public string CourseSummary { get; set; }

		[DataMember(Name="DeliveryMethod")]
		public string DeliveryMethodCode
		{
			get { return deliveryMethod; }
			set { deliveryMethod = value; }
		}

		string deliveryMethod;

		[Ignore]
		public bool HasMark { get { return Mark != null; } }

		[Ignore]
		public bool HasStatus { get { return Status != null; } }

		/// <summary>
		/// MinValue is the default of a DateTime that was never set, so it stands for no date here.
		/// </summary>
		[Ignore]
		public bool HasCourseDate { get { return CourseStartDate.Equals(DateTime.MinValue) == false; } }

		[Ignore]
		public bool HasExamDate { get { return ExamDate.Equals(DateTime.MinValue) == false; } }

		[Ignore]
		public string DeliveryMethodText
		{
			get
			{
				switch (DeliveryMethodCode)
				{
					case "E":
						return "eLearning";
					case "C":
						return "Classroom";
					case "R":
						return "Correspondence";
					default:
						// Any other code yields, for example, "Unknown X" for code "X". A null
						// code formats as nothing, giving "Unknown ".
						return string.Format("Unknown {0}", DeliveryMethodCode);
				}
			}
		}

		public bool IsCorrespondence
		{
			get { return "R".Equals(DeliveryMethodCode); }
		}
	}
}
