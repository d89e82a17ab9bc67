/*
 * SDKModel base holding a list of bulletin sections, with no explicit constructor.
 */
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class BulletinTranslationBase : SDKModel {
    public List<BulletinSection> sections { get; set; }
  }
}
