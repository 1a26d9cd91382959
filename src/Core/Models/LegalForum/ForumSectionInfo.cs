/*
 * Models the legal forum as three records that serialize and persist: headings hold sections, and
 * sections hold questions. Each record maps the wire field "ItemID" to Id, and children map
 * "ParentItemID" to the id of their parent. Questions are stored in their own table, linked to a
 * section by SectionId, rather than inside the section row.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using SQLite;

namespace Syrodor.Core.Models.LegalForum
{
    [DataContract (Name = "LegalNodeInfo")]
    public class Heading : Model
    {
        [PrimaryKey]
        [DataMember (Name = "ItemID")]
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Returning Title means a heading shows as its title wherever it is turned into text.
        /// </summary>
        public override string ToString ()
        {
            return Title;
        }
    }

    [DataContract (Name = "Question")]
    public class LegalQuestion : Model
    {
        [PrimaryKey]
        [DataMember (Name = "ItemID")]
        public string Id { get; set; }

        [DataMember (Name = "ParentItemID")]
        [Indexed]
        public string SectionId { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Answer { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public string Question { get; set; }
    }

    [DataContract (Name = "LegalItem")]
    public class Section : Model
    {
        [PrimaryKey]
        [DataMember (Name = "ItemID")]
        public string Id { get; set; }

        [DataMember (Name = "ParentItemID")]
        [Indexed]
        public string HeadingId { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Ignore keeps the list out of the Section table, but it is still filled when the data is
        /// deserialized.
        /// </summary>
        [Ignore]
        [DataMember]
        public List<LegalQuestion> Questions { get; set; }
    }
}
