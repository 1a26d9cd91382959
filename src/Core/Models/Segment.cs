namespace Syrodor.Core.Models
{
	/// <summary>
	/// Defines some constants to represent education segments.
	/// </summary>
	public static class Segment
	{
		/// <summary>
		/// Denotes that user's segment is missing or not set.
		/// </summary>
		public const int UNKNOWN = -1;

		/// <summary>
		/// Denotes that user's segment is 'Pre-Registration'.
		/// </summary>
		public const int PRE_REGISTRATION = 1;

		/// <summary>
		/// Denotes that user's segment is 'Articling Students'.
		/// </summary>
		public const int ARTICLING = 2;

		/// <summary>
		/// Denotes that user's segment is 'Real Estate Brokerage'.
		/// </summary>
		public const int BROKERAGE = 3;

		/// <summary>
		/// Denotes that user's segment is 'Continuing Education'.
		/// </summary>
		public const int CONTINUING_EDUCATION = 4;
	}
}
