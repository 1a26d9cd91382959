/*
 * Describes a user that is read through the data contract and stored locally. A shared guest
 * instance stands in for the signed-out case.
 */
using System;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
    [DataContract]
    public class User : Model
    {
        /// <summary>
        /// Read from the data contract only; [Ignore] keeps it out of the local database.
        /// </summary>
        [DataMember]
        [Ignore]
        public string Password {
            get;
            set;
        }

        /// <summary>
        /// This key is not auto-incremented; its value comes from the contract member named
        /// PersonID.
        /// </summary>
        [PrimaryKey]
        [DataMember(Name = "PersonID")]
        public int Id {
            get;
            set;
        }

        [DataMember]
        public int MemberID {
            get;
            set;
        }

        [DataMember]
        public string MLSBoardID {
            get;
            set;
        }

        [DataMember]
        public string FirstName {
            get; set;
        }

        [DataMember]
        public string LastName {
            get; set;
        }

        [DataMember]
        public int TotalCredits {
            get;
            set;
        }

        [DataMember]
        public bool IsSyrodorMember {
            get;
            set;
        }

        [DataMember]
        public DateTime? RECORenewalDate {
            get;
            set;
        }

        /// <summary>
        /// Every use of Guest refers to this one GuestUser instance. Its properties are settable,
        /// so a change made through one reference is seen by all of them.
        /// </summary>
        public static User Guest = new GuestUser();
    }

    public class GuestUser : User
    {
        /// <summary>
        /// Ids of -1 and a false IsSyrodorMember describe the signed-out guest.
        /// </summary>
        public GuestUser ()
        {
            FirstName = "Anonymous";
            LastName = "User";
            Id = -1;
            MemberID = -1;
            IsSyrodorMember = false;
        }
    }
}
