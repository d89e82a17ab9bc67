/*
 * ManagerBase carries the embedded FactionPublic and the account's avatar and email; Manager adds
 * ids linking a manager to a faction and an account, a ManagerType, handle, entitlements string
 * and enabled flag.
 */
using System;

namespace Talrolio.SDK.Models
{
    public abstract class ManagerBase : SDKModel
    {
        protected ManagerBase() { }

        public FactionPublic faction { get; set; }
        public AssetInfo account_avatar { get; set; }
        public string account_email { get; set; }
    }

    public class Manager : ManagerBase
    {
        public Manager()
        {
        }

        public virtual Guid manager_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual Guid account_id { get; set; }
        public virtual ManagerType type { get; set; }
        public virtual string handle { get; set; }
        public virtual string entitlements { get; set; }
        public virtual bool enabled { get; set; }
        /// <summary>
        /// Not virtual, unlike the stored fields above.
        /// </summary>
        public string handle_search { get; set; }
        public string account_name { get; set; }
    }

}
