/*
 * A plain id and name pair, not derived from SDKModel.
 */
using System;
namespace Talrolio.SDK.Models {
    public class GroupConfigEntry {
      public System.Guid id { get; set; }
      public string name { get; set; }
  }
}
