/*
 * Account fields on top of SDKModel: an app label name, a new_password string, an avatar asset, a
 * pending flag and a creation time.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class AccountBase : SDKModel
    {
        public AccountBase() { }
        public string app_label_name { get; set; }
        public string new_password { get; set; }
        public AssetInfo avatar { get; set; }
        public bool account_pending { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until a value is assigned.
        /// </summary>
        public DateTime created_utc { get; set; }
    }
}
