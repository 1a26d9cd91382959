/*
 * A login session keyed by SessionID. User comes from the "Member" field and is not stored; only
 * UserId is kept and indexed. Session.Anonymous is one shared AnonymousSession that holds the
 * guest user yet reports not logged in and an empty name.
 */
using System;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
	[DataContract]
	public class Session : Model
	{
		public static Session Anonymous = new AnonymousSession ();

		[DataMember(Name="SessionID")]
		[PrimaryKey]
		public string Id { get; set; }

		[Indexed]
		public int UserId { get; set; }
		
		[Ignore]
		[DataMember(Name="Member")]
		public User User { get; set; }

		public virtual string DisplayName
		{ get { return String.Format("{0} {1}", User.FirstName, User.LastName); } }

		/// <summary>
		/// This is true with either a positive UserId or a User object, so CanAccessReferences
		/// still checks User for null.
		/// </summary>
		public virtual bool IsLoggedIn
		{ get { return this.UserId > 0 || this.User != null; } }

		public bool CanAccessReferences
		{ get { return IsLoggedIn && User != null && User.IsSyrodorMember; } }
	}

	public class AnonymousSession : Session
	{
		public AnonymousSession()
		{
			Id = "anonymous-session";
			User = User.Guest;
			UserId = User.Guest.Id;
		}

		public override bool IsLoggedIn { get { return false; } }

		public override string DisplayName { get { return string.Empty; } }
	}
}
