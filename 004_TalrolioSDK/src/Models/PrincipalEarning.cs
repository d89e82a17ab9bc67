/*
 * Records an earning for a principal, with a transaction id, a time, a decimal estimated cost, a
 * device, a name and a note. original_earning_value and earning_value are separate ints. The
 * nullable redeemed properties are non-virtual and stay null until set.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class PrincipalEarning : SDKModel
	{
		public virtual System.Guid principal_earning_id { get; set; }
		public virtual System.Guid principal_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string transaction_id { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual decimal estimated_cost { get; set; }
		public virtual string device_id { get; set; }
		public virtual string earning_name { get; set; }
		public virtual int original_earning_value { get; set; }
		public virtual int earning_value { get; set; }
		public virtual string earning_note { get; set; }
		public DateTime? redeemed_stamp_utc { get; set; }
		public string redeemed_term_name { get; set; }
		public DateTime? redeemed_seat_start { get; set; }
		public DateTime? redeemed_end_end { get; set; }
	}
}
