/*
 * Reads and writes questions together with their choices through the SQLite connection held by the
 * base store. Reads attach each question's Choice rows by matching QuestionId, and writes stamp
 * that QuestionId onto each choice. InsertOrReplace looks the question up first to pick Insert or
 * Update, and the async methods run the synchronous ones through Task.Run on the same connection.
 */
using System.Collections.Generic;
using Syrodor.Core.Models;
using Filters = System.Collections.Generic.IDictionary<string, object>;
using System.Linq;
using System.Threading.Tasks;

namespace Syrodor.Core.Stores {
  public class QuestionStore : ModelStore<Question> {
    public QuestionStore (SQLite.SQLiteConnection db) : base(db)
    {
    }

    public List<Question> All () {
      var questions = Db.Table<Question> ().ToList ();
      foreach (var question in questions) {
        question.Choices = Db.Table<Choice> ().Where (c => c.QuestionId.Equals (question.Id)).ToList ();
      }

      return questions;
    }

    /// <summary>
    /// This picks the highest Id, and since Id is a string the order compares strings, not numbers.
    /// </summary>
    public Question Latest () {
      var question = Db.Table<Question> ().OrderByDescending (c => c.Id).FirstOrDefault ();
      if (question == null) {
        return null;
      }

      question.Choices = LoadChoices (question.Id);

      return question;
    }

    /// <summary>
    /// SingleOrDefault gives null when no row has this Id, and the choices are then left unloaded.
    /// </summary>
    public Question Find (string id) {
      var question = Db.Table<Question> ().SingleOrDefault (q => q.Id.Equals (id));

      if (question != null) {
        question.Choices = LoadChoices (id);
      }

      return question;
    }

    /// <summary>
    /// Latest and Find load their choices here, so those come back through AsRandom, while All
    /// queries choices without it.
    /// </summary>
    public List<Choice> LoadChoices (string questionId) {
      return Db.Table<Choice> ().Where (c => c.QuestionId.Equals (questionId)).AsRandom().ToList ();
    }

    public Choice FindChoice (int choiceId) {
      return Db.Table<Choice> ().Where (c => c.Id.Equals (choiceId)).SingleOrDefault ();
    }

    /// <summary>
    /// The return value is only the question's InsertOrReplace result; the choice inserts don't add
    /// to it.
    /// </summary>
    public int Insert (Question question) {
      var pk = Db.InsertOrReplace (question);
      foreach (var choice in question.Choices) {
        choice.QuestionId = question.Id;
        Db.Insert(choice);
      }
      return pk;
    }

    /// <summary>
    /// Zip pairs only as many choices as the shorter list holds, so with 4 stored and 3 incoming
    /// choices the 4th stored choice stays as it was.
    /// </summary>
    public int Update (Question question) {
      var pk = Db.Update (question);
      var existing = Find (question.Id);
      existing.Choices = existing.Choices.OrderBy (c => c.Id).ToList ();
      // The stored choices, in the order they were inserted, pair with the incoming ones. Sum runs
      // the lazy Zip; each incoming choice keeps its question so LoadChoices still finds it.
      question.Choices.Zip (existing.Choices, (incoming, existingChoice) => {
        incoming.QuestionId = question.Id;
        return UpdateChoice (existingChoice.Id, incoming);
      }).Sum ();

      return pk;
    }

    public int UpdateChoice (int choiceId, Choice choice) {
      choice.Id = choiceId;
      return Db.Update(choice);
    }

    public async Task<List<Question>> AllAsync() {
      return await Task.Run(() => All());
    }

    public async Task<Question> LatestAsync () {
      return await Task.Run(() => Latest());
    }

    public async Task<Question> FindAsync (string id) {
      return await Task.Run ( () => Find(id) );
    }

    public async Task<Choice> FindChoiceAsync (int choiceId) {
      return await Task.Run ( () => FindChoice(choiceId) );
    }

    public async Task<int> InsertAsync (Question question) {
      return await Task.Run ( () => Insert(question) );
    }

    public async Task<int> UpdateAsync (Question question) {
      return await Task.Run ( () => Update(question) );
    }

    public async Task InsertOrReplaceAsync (Question question) {
      await Task.Run ( () => InsertOrReplace(question) );
    }

    /// <summary>
    /// Find runs first so that a stored question goes through Update, which rewrites its existing
    /// choice rows instead of inserting new ones.
    /// </summary>
    public void InsertOrReplace (Question question) {
      var existing = Find (question.Id);

      if (existing == null) {
        Insert (question);
      } else {
        Update (question);
      }
    }
  }
}
