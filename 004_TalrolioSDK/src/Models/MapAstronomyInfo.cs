/*
 * Sun and moon rise and set times as strings, moon phase text and an integer illumination.
 */
namespace Talrolio.SDK.Models {
    public class MapAstronomyInfo {

      public string sunrise { get; set; }
      public string sunset { get; set; }
      public string moonrise { get; set; }
      public string moonset { get; set; }
      public string moon_phase { get; set; }
      public int moon_illumination { get; set; }

  }
}
