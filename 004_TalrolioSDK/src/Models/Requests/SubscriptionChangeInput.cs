/*
 * Describes a subscription change for an account in a faction: plan, subscription and payment
 * strings, a proration date, and a nullable principal, anchor date and arrangement.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class SubscriptionChangeInput
    {
        public Guid faction_id { get; set; }
        public Guid? principal_id { get; set; }
        public Guid account_id { get; set; }
        public string plan_id { get; set; }
        public string subscription_id { get; set; }
        public string payment_method { get; set; }
        public DateTime prorate_date { get; set; }
        public DateTime? anchor_utc { get; set; }
        public Guid? arrangement_id { get; set; }

    }
}
