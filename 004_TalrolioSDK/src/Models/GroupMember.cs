/*
 * Records one account's membership in a group. It is keyed by its own Guid and linked to the
 * group, an optional group target and the account, with a role, an add time and suppress flags.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class GroupMember : GroupMemberBase
	{
		#region Constructor
		public GroupMember()
		{

		}
		#endregion
		#region Properties
		public virtual System.Guid group_member_id { get; set; }
		public virtual System.Guid group_id { get; set; }
		public virtual System.Nullable<System.Guid> group_target_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual GroupMemberRole role { get; set; }
		public virtual System.DateTime added_utc { get; set; }
		public virtual bool suppress_main { get; set; }
		/// <summary>
		/// A nullable companion to suppress_main: null is kept apart from false, so a reader can
		/// tell an unset override from an override of false.
		/// </summary>
		public virtual System.Nullable<bool> suppress_main_override { get; set; }
		/// <summary>
		/// The properties from here down are not virtual, unlike the block above, so a derived
		/// class cannot override them.
		/// </summary>
		public GroupTargetKind group_target_kind { get; set; }
		public string group_target_name { get; set; }
		public string group_name { get; set; }
		public string account_name { get; set; }
		public string account_email { get; set; }
		public System.Guid faction_id { get; set; }
		public string group_description { get; set; }

		#endregion
	}
}
