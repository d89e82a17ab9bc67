/*
 * Holds a for-now flag, atleast and below strings, and bulletin ids.
 */
using System;
namespace Talrolio.SDK.Models {
    public class InjectedBulletinConfig {

      public bool for_now { get; set; }
      public string atleast { get; set; }
      public string below { get; set; }
      public Guid[] bulletin_ids { get; set; }

  }
}
