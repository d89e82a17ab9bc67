/*
 * Text, icon and icon class, with latitude and longitude as strings and an integer zoom.
 */
namespace Talrolio.SDK.Models {
    public class MapConfig {

      public string Text { get; set; }
      public string Icon { get; set; }
      public string IconClass { get; set; }
      public string lat { get; set; }
      public string lng { get; set; }
      public int zoom { get; set; }

  }
}
