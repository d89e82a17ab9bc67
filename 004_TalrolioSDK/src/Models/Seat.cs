/*
 * Record for one seat: which principal holds it under which term and seat type, the source plan,
 * and when it was added, removed and set to expire. It also carries in-app purchase identifiers,
 * sync timestamps paired with text logs for packages, expiry and messages, and flags for
 * subscription, distribution, earning and offer seats. The non-virtual properties after the
 * virtual block hold display data such as principal and term names. Document counts and the avatar
 * come from SeatBase.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class Seat : SeatBase
    {
        public Seat() { }
        public virtual Guid seat_id { get; set; }
        public virtual Guid term_id { get; set; }
        public virtual Guid principal_id { get; set; }
        public virtual Guid seat_type_id { get; set; }
        /// <summary>
        /// Nullable, unlike the ids above, so a seat can exist without a source plan or a
        /// redemption principal.
        /// </summary>
        public virtual Guid? plan_id_source { get; set; }
        public virtual Guid? principal_redemption_id { get; set; }

        public virtual bool removed { get; set; }
        /// <summary>
        /// added_utc is not nullable, so an unset value reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public virtual DateTime added_utc { get; set; }
        public virtual DateTime? removed_utc { get; set; }
        public virtual DateTime? expire_utc { get; set; }

        public virtual DateTime? subscription_anchor_utc { get; set; }

        public virtual string iap_platform { get; set; }
        public virtual string iap_identifier { get; set; }
        public virtual string sub_identifier { get; set; }

        public virtual string package_log { get; set; }

        public virtual DateTime? package_sync_utc { get; set; }
        public virtual string expire_log { get; set; }
        public virtual DateTime? expire_sync_utc { get; set; }
        public virtual DateTime? message_sync_utc { get; set; }
        public virtual string message_log { get; set; }
        public virtual bool is_subscription { get; set; }
        public virtual bool is_distribution { get; set; }
        public virtual DateTime? offered_utc { get; set; }
        public virtual DateTime? rejected_utc { get; set; }
        public virtual DateTime? distributed_utc { get; set; }
        public virtual bool is_earning { get; set; }
        public virtual bool is_offer { get; set; }

        public string principal_display_name { get; set; }

        public string principal_full_name { get; set; }

        public string seat_type_name { get; set; }

        /// <summary>
        /// The Term name
        /// </summary>
        public string term_name { get; set; }

        /// <summary>
        /// If true, the Term attached to this seat has been disabled.
        /// </summary>
        public bool term_disabled { get; set; }

        /// <summary>
        /// If true, the Principal attached to this seat has been disabled.
        /// </summary>
        public bool principal_enabled { get; set; }

        /// <summary>
        /// Set separately from offered_utc and distributed_utc; nothing in this class derives one
        /// from the other.
        /// </summary>
        public bool has_offered_or_distributed { get; set; }
        
        public bool has_rejected { get; set; }

        /// <summary>
        /// ID identifying the owner of this Seat.
        /// </summary>
        public Guid faction_id { get; set; }
    }
}
