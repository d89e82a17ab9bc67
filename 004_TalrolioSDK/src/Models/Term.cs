using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A grouping of seats in a faction. Its policies and kind are enum values.
    /// </summary>
    public class Term : SDKModel
    {
        public Term() { }
        public virtual Guid term_id { get; set; }
        public virtual Guid faction_id { get; set; }
        /// <summary>
        /// Null when the term has no target seat type.
        /// </summary>
        public virtual Guid? seat_type_id_target { get; set; }
        public virtual Guid? division_id { get; set; }
        public virtual string name { get; set; }
        public virtual bool disabled { get; set; }
        public virtual string description { get; set; }
        /// <summary>
        /// An upper bound on seats. This model does not enforce it against seat_count.
        /// </summary>
        public virtual int limit_seat { get; set; }
        public virtual string tags { get; set; }
        public virtual MessagePolicy message_policy { get; set; }
        public virtual SocialPolicy social_policy { get; set; }
        public virtual TermKind term_kind { get; set; }

        /// <summary>
        /// The number of seats that are configured by this term
        /// </summary>
        public int seat_count { get; set; }

        /// <summary>
        /// Represents the target seat type
        /// </summary>
        public string seat_type_name { get; set; }
        /// <summary>
        /// Nullable, so it can be left unset when no seat type value was sent.
        /// </summary>
        public bool? seat_is_free_tier { get; set; }
        public bool seat_is_legacy { get; set; }
        public DateTime? seat_expire_utc { get; set; }

        /// <summary>
        /// The plan code that was used to grant the seats
        /// </summary>
        public string plan_code { get; set; }

        /// <summary>
        /// The plan name that was used to grant the seats
        /// </summary>
        public string plan_name { get; set; }

        /// <summary>
        /// The plan ID that was used to grant the seats
        /// </summary>
        public Guid? plan_id_source { get; set; }

        /// <summary>
        /// Weight of plan used to distribute seats. Higher wins.
        /// </summary>
        public int plan_weight { get; set; }
    }
}
