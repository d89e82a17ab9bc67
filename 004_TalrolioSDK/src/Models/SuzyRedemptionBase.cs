/*
 * Implements IItemID and adds a long item_id, a UI token, the linked offer and an account
 * reference.
 */
namespace Talrolio.SDK.Models
{
	public class SuzyRedemptionBase : SDKModel, IItemID
	{
		public long item_id { get; set; }
		public string ui_token { get; set; }
		public SuzyOffer suzy_offer { get; set; }
		public AccountReference account { get; set; }
	}
}
