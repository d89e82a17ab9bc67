/*
 * Records a friend request from a source principal to a target principal in a faction. ignored_utc
 * and accepted_utc are nullable and stay null until set. display_name is not virtual.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class PrincipalFriendRequest : SDKModel
	{
		public virtual System.Guid principal_friend_request_id { get; set; }
		public virtual System.Guid principal_id_source { get; set; }
		public virtual System.Guid principal_id_target { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual System.Nullable<System.DateTime> ignored_utc { get; set; }
		public virtual System.Nullable<System.DateTime> accepted_utc { get; set; }
		public string display_name { get; set; }
	}
}
