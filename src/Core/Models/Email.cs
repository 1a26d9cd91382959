/*
 * Maps one email entry of the service's JSON, where the keys Email and EmailID fill Address and
 * Id, and also serves as a SQLite row keyed by Id.
 */
using System;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
    [DataContract]
    public class Email : Model
    {
        [DataMember (Name="Email")]
        public string Address { get; set; }

        [PrimaryKey, DataMember(Name="EmailID")]
        public int Id { get; set; }

        [DataMember]
        public int Type { get; set; }

        public Email () {}

        public override string ToString ()
        {
            return Address;
        }
    }
}
