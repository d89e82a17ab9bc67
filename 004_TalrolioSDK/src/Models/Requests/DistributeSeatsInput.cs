/*
 * Request naming a faction, plan, seat type and term, plus a seat_ids array that stays null unless
 * assigned.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class DistributeSeatsInput
    {
        public Guid faction_id { get; set; }
        public Guid plan_id { get; set; }
        public Guid seat_type_id { get; set; }
        public Guid term_id { get; set; }
        public Guid[] seat_ids { get; set; }

        public DistributeSeatsInput() { }
    }
}
