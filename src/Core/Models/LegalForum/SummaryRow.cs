/*
 * One row of a forum summary: rows with a SectionId count as sections, and all others count as
 * headings.
 */
namespace Syrodor.Core.Models.LegalForum
{
	public class SummaryRow
	{
		public string HeadingId { get; set; }

		public string SectionId { get; set; }

		public string HeadingTitle { get; set; }

		public string SectionTitle { get; set; }

		public int Type { get; set; }

		/// <summary>
		/// A null or empty SectionId both make a heading, so IsHeading and IsSection are always
		/// opposite.
		/// </summary>
		public bool IsHeading
		{
			get { return string.IsNullOrEmpty(SectionId); }
		}

		public bool IsSection
		{
			get { return !string.IsNullOrEmpty(SectionId); }
		}
	}
}
