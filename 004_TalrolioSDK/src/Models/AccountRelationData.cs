/*
 * Groups one account's relations inside a faction as identifier arrays, along with a timestamp and
 * badge details. No array is initialized here, so each may be null until set.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class AccountRelationData
	{
		public System.Guid account_relation_id { get; set; }
		public System.Guid account_id { get; set; }
		public System.Guid faction_id { get; set; }
		public System.DateTime stamp_utc { get; set; }
		public System.Guid[] member_ids { get; set; }
		public System.Guid[] principal_ids { get; set; }
		public System.Guid[] group_ids { get; set; }
		public System.Guid[] group_ids_suppress_main { get; set; }
		public System.Guid[] term_ids_member { get; set; }
		public System.Guid[] term_ids_seat { get; set; }
		public System.Guid[] channel_ids { get; set; }
		public BadgeInfo badge_info { get; set; }
	}
}
