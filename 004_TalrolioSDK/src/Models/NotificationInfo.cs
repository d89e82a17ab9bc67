/*
 * Holds per-area counts of new or pending items, and one method that adds some of them into a
 * single engagement total.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
    public class NotificationInfo
    {
		#region Properties

		public int browse_new { get; set; }
		public int bulletins_new { get; set; }
		public int programs_new { get; set; }
		public int assignments_duetoday { get; set; }
		public int forms_new { get; set; }
		public int forms_required { get; set; }
		public int documents_pending { get; set; }
		public int conversations_unread { get; set; }
		public int occasion_responses_changed { get; set; }
		public int rewards_new { get; set; }
		public int global_badge { get; set; }

		#endregion

		/// <summary>
		/// Sums bulletins_new, forms_new, documents_pending, conversations_unread and
		/// occasion_responses_changed, and leaves the other counters out. For example, values 2, 1,
		/// 0, 3 and 1 give 7. The sum uses int addition with no clamping.
		/// </summary>
		public int GetTotalEngage()
        {
			return this.bulletins_new
				+ this.forms_new
				+ this.documents_pending
				+ this.conversations_unread
				+ this.occasion_responses_changed
				;
        }
    }
}
