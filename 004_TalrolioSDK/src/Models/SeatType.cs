/*
 * Definition of a kind of seat in a faction: name, description, code, an optional target term, and
 * flags for subscription, Android and iOS in-app purchase, free tier, ad hoc, hidden and archived.
 * It also holds a weight, a temporary flag with a day count, message texts for 0, 1 and 3 days,
 * and live and test subscription identifiers with a test-mode switch.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class SeatType : SDKModel
    {
        public SeatType() { }
        public virtual Guid seat_type_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual Guid? term_id_target { get; set; }
        public virtual string name { get; set; }
        public virtual string description { get; set; }
        public virtual string code { get; set; }
        public virtual bool is_subscription { get; set; }
        public virtual bool is_iap_android { get; set; }
        public virtual bool is_iap_ios { get; set; }
        public virtual bool is_free_tier { get; set; }
        public virtual bool is_adhoc { get; set; }
        public virtual bool is_hidden { get; set; }
        public virtual int weight { get; set; }
        public virtual bool temporary { get; set; }
        /// <summary>
        /// Stays 0 unless set; nothing here ties it to the temporary flag.
        /// </summary>
        public virtual int temporary_days { get; set; }
        public virtual bool is_archived { get; set; }
        public virtual string message_0_day { get; set; }
        public virtual string message_1_day { get; set; }
        public virtual string message_3_day { get; set; }
        public virtual string subscription_identifier { get; set; }
        public virtual string subscription_identifier_test { get; set; }
        public virtual bool subscription_test_mode { get; set; }
        public virtual DateTime? subscription_stamp { get; set; }

        /// <summary>
        /// The Term name
        /// </summary>
        public string term_name { get; set; }
    }
}
