/*
 * A slim circle view holding only the faction and the circle name.
 */
using System;
namespace Talrolio.SDK.Models {
    public class CircleNode : SDKModel {

    public virtual Guid faction_id { get; set; }
    public virtual string circle_name { get; set; }
  }
}
