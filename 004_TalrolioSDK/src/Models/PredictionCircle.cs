/*
 * Links one prediction to one circle through their identifiers.
 */
namespace Talrolio.SDK.Models
{
	public class PredictionCircle : SDKModel
	{
		public virtual System.Guid prediction_circle_id { get; set; }
		public virtual System.Guid prediction_id { get; set; }
		public virtual System.Guid circle_id { get; set; }
	}
}
