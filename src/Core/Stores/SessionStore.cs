using System;
using System.Threading.Tasks;
using Syrodor.Core.Models;

namespace Syrodor.Core.Stores {
  /// <summary>
  /// Keeps the login session. Only the first session row is ever read.
  /// </summary>
  public class SessionStore : ModelStore<Session> {
    public SessionStore () : base(Database.Open ()) {}
    public SessionStore (SQLite.SQLiteConnection db) : base(db) {}

    public async Task<Session> CreateAsync (Session session) {
      return await Task.Run ( () => Create(session) );
    }

    public async Task<Session> FindCurrentAsync () {
      return await Task.Run ( () => FindCurrent() );
    }

    public Session Create (Session session) {
      Db.Insert (session);
      return session;
    }

    /// <summary>
    /// After this, FindCurrent returns Session.Anonymous.
    /// </summary>
    public void ClearAll () {
      Db.Execute ("delete from session");
    }

    public async Task ClearAsync () {
      await Task.Run ( () => ClearAll() );
    }

    /// <summary>
    /// Returns Session.Anonymous instead of null when there is no row. User is the User row whose Id is
    /// the session's UserId.
    /// </summary>
    public Session FindCurrent () {
      var session = Db.Table<Session>().FirstOrDefault ();
      if (session == null) {
        return Session.Anonymous;
      }
      session.User = Db.Find<User> (session.UserId);

      return session;
    }
  }
}
