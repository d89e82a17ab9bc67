/*
 * Model base that adds a long item_id, zero until set, to SDKModel and declares IItemID.
 */
namespace Talrolio.SDK.Models
{
    public class OccasionCategoryBase : SDKModel, IItemID
    {
        public OccasionCategoryBase() { }
        public long item_id { get; set; }
    }
}
