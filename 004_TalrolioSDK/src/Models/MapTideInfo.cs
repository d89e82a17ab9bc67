/*
 * One tide entry: two decimal heights, a local time string and a kind.
 */
namespace Talrolio.SDK.Models {
    public class MapTideInfo {

      public decimal height_m { get; set; }
      public decimal height_f { get; set; }
      public string stamp_local { get; set; }
      public string kind { get; set; }

  }
}
