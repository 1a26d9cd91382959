/*
 * Stores one answer option of a quiz question. It is keyed by an auto-incremented Id and linked to
 * its question through the indexed QuestionId.
 */
using SQLite;

namespace Syrodor.Core.Models
{
    public class Choice : Model
    {
        [PrimaryKey, AutoIncrement]
        public int Id {
            get;
            set;
        }
        [Indexed]
        public string QuestionId {
            get;
            set;
        }

        public string Content {
            get; set;
        }
        public bool Correct {
            get; set;
        }
        public bool Selected {
            get; set;
        }
        public string Feedback {
            get; set;
        }
        /// <summary>
        /// A correct choice that is not selected gives false here and true for IsUnanswered.
        /// </summary>
        public bool AnsweredCorrectly {
            get {
                return Selected && Correct;
            }
        }
        public bool IsUnanswered {
            get { return !Selected; }
        }
    }
}
