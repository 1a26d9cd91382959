/*
 * Reads and writes Course rows on the SQLite connection given to the base store, with each async
 * method running the synchronous work on a thread-pool task. Per-segment counts are written into
 * summaries the caller supplies. Replacing all courses runs the delete and the insert in one
 * transaction.
 */
namespace Syrodor.Core.Stores 
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	using Models;

	public class CourseStore : ModelStore<Course>
	{
		public CourseStore(SQLite.SQLiteConnection connection)
			: base(connection)
		{
		}

		#region Async Interface

		public async Task FillCourseCountsAsync(IEnumerable<CourseSegmentSummary> summaries)
		{
			await Task.Run(() => this.FillCourseCounts(summaries));
		}

		public void FillCourseCounts(IEnumerable<CourseSegmentSummary> summaries)
		{
			// All courses are loaded into memory and grouped by segment; since the grouping is
			// lazy, it is evaluated again for each summary.
			var courses = Db.Table<Course>().ToList();
			var courseGroups = courses.GroupBy(c => c.Segment);
			foreach (var summary in summaries)
			{
				// Group keys are distinct, so SingleOrDefault finds at most one group and yields
				// null when a segment has no courses.
				var segmentGroup = courseGroups.Where(group => group.Key == summary.CourseSegment).SingleOrDefault();
				// A summary whose segment has no courses keeps its previous CourseCount instead of
				// being set to zero.
				if (segmentGroup != null)
				{
					summary.CourseCount = segmentGroup.Count();
				}
			}
		}

		public async Task<List<Course>> CoursesForSegmentAsync(int segment)
		{
			return await Task.Run(() => this.CoursesForSegment(segment));
		}

		public List<Course> CoursesForSegment(int segment)
		{
			return Db.Table<Course>().Where(c => c.Segment == segment).ToList();
		}

		public async Task<Course> FindAsync(int courseId)
		{
			return await Task.Run(() => this.Find(courseId));
		}

		public Course Find(int courseId)
		{
			// Returns null when no course has this id.
			return Db.Table<Course>().Where(c => c.Id.Equals(courseId)).SingleOrDefault();
		}

		public async Task<int> ReplaceAllAsync(Course[] courses)
		{
			var result = 0;
			// The count is set inside the transaction callback and read only after the task has
			// been awaited.
			await Task.Run(() => Db.RunInTransaction(() => {
				result = this.ReplaceAll(courses);
			}));
			return result;
		}

		public async Task<int> ClearCoursesAsync()
		{
			return await Task.Run(() => Db.DeleteAll<Course>());
		}

		#endregion

		#region Private Methods

		private int ReplaceAll(Course[] courses)
		{
			Db.DeleteAll<Course>();
			// Returns the number of rows inserted.
			return Db.InsertAll(courses);
		}

		#endregion
	}
}
