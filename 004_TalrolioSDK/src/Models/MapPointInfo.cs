/*
 * Values for one map point, held in MapInfo.points, under short names used as they stand. Decimals
 * hold values that may be fractional and ints hold whole ones, with two string fields. The class
 * has no logic or defaults, so every number starts at zero.
 */
namespace Talrolio.SDK.Models {
    public class MapPointInfo {

      public decimal la { get; set; }
      public decimal ln { get; set; }
      public int idd { get; set; }
      public string idp { get; set; }
      public int ism { get; set; }
      public int isk { get; set; }
      public int igk { get; set; }
      public int igm { get; set; }
      public int sdd { get; set; }
      public string sdp { get; set; }
      public decimal shf { get; set; }
      public decimal shm { get; set; }
      public decimal sps { get; set; }
      public int ap { get; set; }
      public decimal api { get; set; }
      public int wtf { get; set; }
      public int wtc { get; set; }
      public int h { get; set; }
      public int atf { get; set; }
      public int atc { get; set; }
      public decimal whm { get; set; }
      public decimal whf { get; set; }
      public int cc { get; set; }
      public int vk { get; set; }
      public int vf { get; set; }

  }
}
