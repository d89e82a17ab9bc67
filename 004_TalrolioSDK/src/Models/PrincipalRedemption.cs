/*
 * Records a redemption by a principal in a faction, with a transaction number, total redeemed,
 * earning name, desired quantity and time. plan_id_desired is nullable, and the plan name and
 * interval properties are not virtual.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class PrincipalRedemption : SDKModel
	{
		public virtual System.Guid principal_redemption_id { get; set; }
		public virtual System.Guid principal_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Nullable<System.Guid> plan_id_desired { get; set; }
		public virtual int transaction_number { get; set; }
		public virtual int total_redeemed { get; set; }
		public virtual string earning_name { get; set; }
		public virtual int desired_quantity { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public string plan_name { get; set; }
		public string plan_interval_unit { get; set; }
		public int plan_interval_number { get; set; }
	}
}
