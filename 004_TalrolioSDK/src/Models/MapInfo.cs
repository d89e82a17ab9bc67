/*
 * Collects map points, tides, astronomy, options and a decimal position.
 */
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class MapInfo {
      /// <summary>
      /// Only the two lists start empty; astronomy and options stay null until they are assigned.
      /// </summary>
      public MapInfo(){
        points = new List<MapPointInfo>();
        tides = new List<MapTideInfo>();
      }
      public List<MapPointInfo> points { get; set; }
      public MapAstronomyInfo astronomy { get; set; }
      public List<MapTideInfo> tides { get; set; }
      public MapOptions options { get; set; }
      public decimal longitude { get; set; }
      public decimal latitude { get; set; }

    }
}
