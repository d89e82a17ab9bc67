/*
 * Request pairing a faction_id with a payment_method string for adding a card.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class CardAddInput
    {
        public Guid faction_id { get; set; }
        public string payment_method { get; set; }
    }
}
