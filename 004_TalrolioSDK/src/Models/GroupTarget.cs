/*
 * Describes a target attached to a group. It points by nullable Guid at an account, principal or
 * term, and carries a kind, a role and hidden and suppress_main flags.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class GroupTarget : SDKModel
	{
		#region Constructor
		public GroupTarget()
		{

		}
		#endregion 

		#region Properties
		public virtual System.Guid group_target_id { get; set; }
		public virtual System.Guid group_id { get; set; }
		public virtual System.Nullable<System.Guid> account_id { get; set; }
		public virtual System.Nullable<System.Guid> principal_id { get; set; }
		public virtual System.Nullable<System.Guid> term_id { get; set; }
		public virtual GroupTargetKind kind { get; set; }
		public virtual GroupMemberRole role { get; set; }
		public virtual bool hidden { get; set; }
		public virtual bool suppress_main { get; set; }
		/// <summary>
		/// A nullable time; null means no reprocess time is set.
		/// </summary>
		public virtual System.Nullable<System.DateTime> reprocess { get; set; }
		/// <summary>
		/// display_name and faction_id are plain properties, not virtual like the rest.
		/// </summary>
		public string display_name { get; set; }
		public System.Guid faction_id { get; set; }

		#endregion
	}
}
