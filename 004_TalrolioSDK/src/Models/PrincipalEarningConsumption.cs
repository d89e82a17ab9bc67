/*
 * Records how much of one earning, given as consumed_value, went to one redemption, linking the
 * two by identifier.
 */
namespace Talrolio.SDK.Models
{
	public class PrincipalEarningConsumption : SDKModel
	{
		public virtual System.Guid principal_earning_consumption_id { get; set; }
		public virtual System.Guid principal_earning_id { get; set; }
		public virtual System.Guid principal_redemption_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual int consumed_value { get; set; }
	}
}
