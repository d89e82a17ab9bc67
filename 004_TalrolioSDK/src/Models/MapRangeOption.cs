/*
 * A decimal start and end with a string value for that range.
 */
namespace Talrolio.SDK.Models {
    public class MapRangeOption {

      public decimal start { get; set; }
      public decimal end { get; set; }
      public string value { get; set; }

  }
}
