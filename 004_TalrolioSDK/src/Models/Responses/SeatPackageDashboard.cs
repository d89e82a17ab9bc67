/*
 * Splits seat packages into a pending list and a paged complete result, with a paged document
 * history and a separate complete total.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Responses
{
    public class SeatPackageDashboard
    {
        /// <summary>
        /// All three collections start empty rather than null.
        /// </summary>
        public SeatPackageDashboard()
        {
            pending = new List<SeatPackage>();
            complete = new ListResult<SeatPackage>();
            history = new ListResult<DocumentHistory>();
            complete = new ListResult<SeatPackage>();
        }

        public List<SeatPackage> pending { get; set; }

        public ListResult<SeatPackage> complete { get; set; }

        public ListResult<DocumentHistory> history { get; set; }

        public int complete_total { get; set; }
    }
}
