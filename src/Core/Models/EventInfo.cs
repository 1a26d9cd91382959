/*
 * Holds one event as a SQLite row and a data-contract object, keyed by the id serialized as
 * ItemID, and adds read-only display helpers derived from Start, End and Location.
 */
using System;
using System.Runtime.Serialization;
using SQLite;

namespace Syrodor.Core.Models
{
    [DataContract]
    public class EventInfo : Model
    {
        [PrimaryKey, DataMember(Name = "ItemID")]
        public string Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Contact { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Room { get; set; }

        [DataMember]
        public DateTime Start { get; set; }

        [DataMember]
        public DateTime End { get; set; }

        public string Time
        {
            // Uses a zero-padded 12-hour clock, e.g. 9:05 PM becomes "09:05 PM".
            get { return StartLocal.ToString("hh:mm tt"); }
        }

        /// <summary>
        /// The start in the device time zone, for display; ToLocalTime treats an Unspecified kind
        /// as UTC.
        /// </summary>
        public DateTime StartLocal
        {
            get { return Start.ToLocalTime(); }
        }

        public DateTime EndUTC
        {
            // ToUniversalTime treats an Unspecified kind as local time, the opposite assumption to
            // StartLocal.
            get { return End.ToUniversalTime(); }
        }

        public string Duration
        {
            get
            {
                // TotalHours is fractional, so 90 minutes prints as "1.5 hours"; an End before
                // Start gives a negative count.
                var hours = (End - Start).TotalHours;
                return string.Format("{0} hours", hours);
            }
        }

        public bool HasDate
        {
            // A Start left at DateTime.MinValue, the default for an unset DateTime, counts as no
            // date.
            get { return !Start.Equals(DateTime.MinValue); }
        }

        public bool HasDuration
        {
            get { return HasDate && !End.Equals(DateTime.MinValue); }
        }

        public bool HasLocation
        {
            get { return !(Location == null); }
        }

        public bool HasTime
        {
            get { return HasDate; }
        }
    }
}
