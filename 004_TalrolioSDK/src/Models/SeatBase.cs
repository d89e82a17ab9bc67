/*
 * Shared seat fields: four document counters, primary profile text, avatar info and a member
 * count; Seat builds on it.
 */
namespace Talrolio.SDK.Models
{
    public class SeatBase : SDKModel
    {
        public int docs_required { get; set; }
        public int docs_assigned { get; set; }
        public int docs_signed { get; set; }
        public int docs_viewed { get; set; }
        public string principal_primary_profile { get; set; }
        public AssetInfo avatar { get; set; }
        public int members { get; set; }
        public SeatBase() { }
    }
}
