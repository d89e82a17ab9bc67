/*
 * Records one redemption in a faction: optional account and offer ids, a status, a transaction
 * number, a sequence, the redeemed time and points, and requested, public and private notes.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class SuzyRedemption : SuzyRedemptionBase
    {

        public SuzyRedemption() { }

        public virtual Guid suzy_redemption_id { get; set; }

        public virtual Guid faction_id { get; set; }

        public virtual Guid? suzy_account_id { get; set; }

        /// <summary>
        /// Both ids are nullable, so a redemption can exist without an account or offer set.
        /// </summary>
        public virtual Guid? suzy_offer_id { get; set; }

        public virtual SuzyRedemptionStatus suzy_redemption_status { get; set; }

        public virtual string transaction_no { get; set; }

        public virtual int sequence { get; set; }

        public virtual DateTime? redeemed_utc { get; set; }

        /// <summary>
        /// SuzyRedemptionLine carries a suzy_redemption_id and its own consumed_points; nothing
        /// here sums those into this value.
        /// </summary>
        public virtual int redeemed_points { get; set; }

        public virtual string notes_requested { get; set; }

        public virtual string notes_public { get; set; }

        public virtual string notes_private { get; set; }






    }
}
