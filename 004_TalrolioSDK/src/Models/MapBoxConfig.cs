/*
 * Map settings: an enabled flag, a center position string, integer east, west, north and south
 * bounds, a data token, an API key and a time zone.
 */
namespace Talrolio.SDK.Models {
    public class MapBoxConfig {

      public bool enabled { get; set; }
      public string center_position { get; set; }
      public int east { get; set; }
      public int west { get; set; }
      public int north { get; set; }
      public int south { get; set; }
      public string data_token { get; set; }
      public string api_key { get; set; }
      public string timezone { get; set; }

  }
}
