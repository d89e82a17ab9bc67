/*
 * Extends Plan with lists of PlanSeatType components to remove and to add, both null until set.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Requests
{
    public class PlanInput : Plan
    {
        public List<PlanSeatType> components_remove { get; set; }
        public List<PlanSeatType> components_add { get; set; }
    }
}
