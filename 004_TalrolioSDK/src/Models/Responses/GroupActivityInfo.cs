/*
 * Holds bulletin, feed item and form slots for one activity entry with its UTC timestamp.
 */
using System;

namespace Talrolio.SDK.Models.Responses
{
    public class GroupActivityInfo
    {
        public Bulletin bulletin { get; set; }
        public FeedItem feeditem { get; set; }
        public Form form { get; set; }
        public DateTime stamp_utc { get; set; }
    }
}
