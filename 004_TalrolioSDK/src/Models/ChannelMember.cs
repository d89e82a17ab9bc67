/*
 * Describes one account's membership in a channel, with its role and the time it was added. It
 * also carries text for the channel, target and account names, the handle and the email.
 * channel_target_id is nullable, so a membership can have no target. The text fields and
 * faction_id are not virtual.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class ChannelMember : ChannelMemberBase
	{
		public virtual System.Guid channel_member_id { get; set; }
		public virtual System.Guid channel_id { get; set; }
		public virtual System.Nullable<System.Guid> channel_target_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual ChannelMemberRole role { get; set; }
		public virtual System.DateTime added_utc { get; set; }
		public ChannelTargetKind channel_target_kind { get; set; }
		public string channel_target_name { get; set; }
		public string channel_name { get; set; }
		public string account_name { get; set; }
		public string handle_search { get; set; }
		public string handle { get; set; }
		public string account_email { get; set; }
		public System.Guid faction_id { get; set; }
		public string channel_description { get; set; }
	}
}
