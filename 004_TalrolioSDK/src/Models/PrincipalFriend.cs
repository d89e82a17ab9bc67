/*
 * Pairs two principals as left and right; created_utc is nullable and not virtual.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class PrincipalFriend : SDKModel
	{
		public virtual System.Guid principal_friend_id { get; set; }
		public virtual System.Guid principal_id_left { get; set; }
		public virtual System.Guid principal_id_right { get; set; }
		public System.Nullable<System.DateTime> created_utc { get; set; }
	}
}
