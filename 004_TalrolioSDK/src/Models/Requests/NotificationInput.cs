/*
 * Holds nullable UTC timestamps for browse, bulletins, programs and forms, a faction_only flag and
 * an array of content types for notifications.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class NotificationInput
    {
        public DateTime? browse_utc { get; set; }
        public DateTime? bulletins_utc { get; set; }
        public DateTime? programs_utc { get; set; }
        public DateTime? forms_utc { get; set; }
        public bool faction_only { get; set; }
        public UIContentType[] specific_items { get; set; }
    }
}
