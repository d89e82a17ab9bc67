/*
 * Links a channel to a target whose type is given by kind, along with a role and a hidden flag.
 * account_id, principal_id, term_id and reprocess are each nullable, so any of them may be empty.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class ChannelTarget : SDKModel
	{
		public virtual System.Guid channel_target_id { get; set; }
		public virtual System.Guid channel_id { get; set; }
		public virtual System.Nullable<System.Guid> account_id { get; set; }
		public virtual System.Nullable<System.Guid> principal_id { get; set; }
		public virtual System.Nullable<System.Guid> term_id { get; set; }
		public virtual ChannelTargetKind kind { get; set; }
		public virtual ChannelMemberRole role { get; set; }
		public virtual bool hidden { get; set; }
		public virtual System.Nullable<System.DateTime> reprocess { get; set; }
		public string display_name { get; set; }
		public System.Guid faction_id { get; set; }
	}
}
