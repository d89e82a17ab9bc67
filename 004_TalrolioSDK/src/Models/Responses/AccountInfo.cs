/*
 * Describes an account: ids, email, timezone and names, avatar, API key and secret, entitlements,
 * login token, target faction, admin and impersonation flags, legacy and pending-arrangement
 * flags, and the factions the account manages or belongs to.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Responses
{
    public class AccountInfo : SDKModel
    {
        public bool impersonated { get; set; }

        public Guid account_id { get; set; }
        public Guid? asset_id_avatar { get; set; }
        public string email { get; set; }
        public string timezone { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string display_name { get; set; }
        public string api_key { get; set; }
        public string api_secret { get; set; }
        public AssetInfo avatar { get; set; }
        public string entitlements { get; set; }
        public string login_token { get; set; }
        public Guid? target_faction_id { get; set; }
        public bool admin { get; set; }
        public List<FactionPublic> factions_manager { get; set; }
        public List<FactionPublic> factions_member { get; set; }
        public bool has_legacy { get; set; }
        public bool has_pending_arrangement { get; set; }

        /// <summary>
        /// Both faction lists start empty, so callers can enumerate them without null checks even
        /// when the account has no factions.
        /// </summary>
        public AccountInfo()
        {
            factions_manager = new List<FactionPublic>();
            factions_member = new List<FactionPublic>();
        }
    }
}
