/*
 * A category with gross, fee and net decimals; nothing here computes net from the others.
 */
namespace Talrolio.SDK.Models {
    public class ReconcileStat {

      public string category { get; set; }
      public decimal gross { get; set; }
      public decimal fee { get; set; }
      public decimal net { get; set; }

  }
}
