/*
 * Stores the forum in SQLite and reads it back. It can replace all forum content at once, list
 * headings with their sections as summary rows, and fetch questions by section, all headings or
 * one question by id. The async methods run the matching synchronous query on the thread pool
 * through Task.Run.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using SQLite;
using Syrodor.Core.Requests;
using Syrodor.Core.Models.LegalForum;
using Syrodor.Core.Models;

namespace Syrodor.Core.Stores
{
    public class ForumStore : ModelStore<LegalForum>
    {
        public ForumStore(SQLiteConnection connection) : base (connection)
        {
        }

        public async Task ReplaceAllAsync (LegalForum forum)
        {
            // The transaction makes the deletes and inserts commit together, and a failure rolls
            // them back, leaving the old content in place.
            await Task.Run (() => Db.RunInTransaction (() => ReplaceAll (forum)));
        }

        void ReplaceAll (LegalForum forum)
        {
            Db.DeleteAll<LegalQuestion>();
            Db.DeleteAll<Section>();
            Db.DeleteAll<Heading>();

            Db.InsertAll(forum.Headings);
            Db.InsertAll(forum.Sections);

			// This sequence is lazy, so Count, the loop and InsertAll each walk every section
			// again.
			var questions = forum.Questions;
			Console.WriteLine ("importing {0} questions.", questions.Count ());

			foreach (var question in questions) {
			    Console.WriteLine (question.Id, question.SectionId);
			}

			Db.InsertAll (questions);
        }

        public async Task<List<SummaryRow>> GetHeadingsAsync()
        {
            return await Task.Run (() => {
                return GetHeadings();
            });
        }
        
        public List<SummaryRow> GetHeadings() {
            // The union yields one row of Type 0 per heading, with a null section, and one row of
            // Type 1 per section, joined to its heading. Ordering by HeadingTitle then Type puts
            // each heading row before its sections. For example, heading "Tax" with sections A and
            // B gives (Tax, null, 0), (Tax, A, 1), (Tax, B, 1).
            var query = "select Id HeadingId, null SectionId, Title " +
                    "HeadingTitle, null SectionTitle, 0 Type from Heading " +
                 "union " +
                 "select HeadingId HeadingId, s.Id SectionId, h.Title " +
                    "HeadingTitle, s.Title SectionTitle, 1 Type from Section s, Heading h " +
                 "where s.HeadingId = h.Id " +
                 "order by HeadingTitle, Type;";

            return this.Db.Query<SummaryRow> (query);
        }

        public async Task<List<LegalQuestion>> GetQuestionsForAsync(string sectionId)
        {
            return await Task.Run (() => {
                return GetQuestionsFor(sectionId);
            });        
        }

        public List<LegalQuestion> GetQuestionsFor(string sectionId)
        {
            // Matches the id exactly, and an unknown id gives an empty list.
            return Db.Table<LegalQuestion>().Where(q=>q.SectionId.Equals(sectionId)).ToList();
        }

        public async Task<List<Heading>> HeadingsAsync()
        {
            return await Task.Run (() => {
                return Db.Table<Heading>().ToList();
            });
        }

        public async Task<LegalQuestion> FindQuestionAsync(string questionId)
        {
            return await Task.Run (() => {
                // First throws when no question has this id, and the exception comes out of the
                // awaited task.
                return Db.Table<LegalQuestion>().First(q => q.Id.Equals (questionId));
            });
        }
    }
}
