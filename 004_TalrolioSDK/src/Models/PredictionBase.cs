/*
 * Adds a PredictionReaction reference to prediction types.
 */
namespace Talrolio.SDK.Models
{
	public class PredictionBase : SDKModel
	{
		public PredictionReaction reaction { get; set; }
	}
}
