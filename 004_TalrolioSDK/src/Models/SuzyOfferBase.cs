/*
 * Implements IItemID and adds a long item_id and an image to offers.
 */
namespace Talrolio.SDK.Models
{
	public class SuzyOfferBase : SDKModel, IItemID
	{
		public long item_id { get; set; }
		public FactionAsset image { get; set; }
	}
}
