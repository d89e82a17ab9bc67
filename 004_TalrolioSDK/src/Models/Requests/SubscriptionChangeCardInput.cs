/*
 * Identifies a faction, principal and subscription, with payment method and invoice id strings.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class SubscriptionChangeCardInput
    {
        public Guid faction_id { get; set; }
        public Guid principal_id { get; set; }
        public string subscription_id { get; set; }
        public string payment_method { get; set; }
        public string pay_invoice_id { get; set; }
    }
}
