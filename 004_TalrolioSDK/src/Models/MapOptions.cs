/*
 * Three lists of range options, for wind, swell and water temperature colors.
 */
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class MapOptions {

      public List<MapRangeOption> color_wind { get; set; }
      public List<MapRangeOption> color_swell { get; set; }
      public List<MapRangeOption> color_water_temp { get; set; }

  }
}
