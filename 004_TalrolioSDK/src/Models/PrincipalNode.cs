/*
 * A slim principal view with ids, a display name and handle, avatar asset info and an integer
 * degrees value.
 */
using System;
namespace Talrolio.SDK.Models {
    public class PrincipalNode : SDKModel {

    public virtual Guid principal_id { get; set; }
    public virtual Guid faction_id { get; set; }
    public virtual string display_name { get; set; }
    public virtual AssetInfo avatar { get; set; }
    public virtual string display_name_handle { get; set; }

    public virtual int degrees { get; set; }

  }
}
