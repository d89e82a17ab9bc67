/*
 * Links one term package to one seat, with removed and optional flags, an ignored time and reason,
 * and added, removed and due dates. The plain properties that follow add the principal, package,
 * term and faction ids and the principal's display name. Item lists and document counts come from
 * SeatPackageBase.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class SeatPackage : SeatPackageBase
    {
        public SeatPackage() { }
        public virtual Guid seat_package_id { get; set; }
        public virtual Guid term_package_id { get; set; }
        public virtual Guid seat_id { get; set; }
        public virtual bool removed { get; set; }
        public virtual bool optional { get; set; }
        public virtual DateTime? ignored_utc { get; set; }
        public virtual string ignored_reason { get; set; }
        public virtual DateTime added_utc { get; set; }
        public virtual DateTime? removed_utc { get; set; }
        public virtual DateTime? duedate_utc { get; set; }

        public Guid principal_id { get; set; }
        public Guid package_id { get; set; }
        public Guid term_id { get; set; }

        public string principal_display_name { get; set; }

        /// <summary>
        /// ID identifying the owner of this Seat.
        /// </summary>
        public Guid faction_id { get; set; }
    }
}
