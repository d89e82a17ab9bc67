using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A file stored for an account rather than a faction.
    /// </summary>
    public class AccountAsset : SDKModel
    {
        public AccountAsset() { }

        public virtual Guid asset_id { get; set; }
        public virtual Guid account_id { get; set; }
    }
}
