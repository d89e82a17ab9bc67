/*
 * Holds pending seat packages in a list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Responses
{
    public class SeatDashboard
    {
        public SeatDashboard()
        {
            pending_documents = new List<SeatPackage>();
        }

        public List<SeatPackage> pending_documents { get; set; }
    }
}
