/*
 * Links one prediction to one target principal through their identifiers.
 */
namespace Talrolio.SDK.Models
{
	public class PredictionTarget : SDKModel
	{
		public virtual System.Guid prediction_target_id { get; set; }
		public virtual System.Guid prediction_id { get; set; }
		public virtual System.Guid principal_id { get; set; }
	}
}
