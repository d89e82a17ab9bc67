/*
 * Flattened faction view that pairs public faction fields with values about one member or
 * principal in that faction: optional member and principal ids, handle, principal name, earnings,
 * subscription display, manager type, social policy, primary path and a term manager flag. Unlike
 * Faction it does not derive from SDKModel and uses NamingShim rather than Naming.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    public class FactionPublic
    {
        public Guid faction_id { get; set; }
        public Guid naming_id { get; set; }
        public Guid? asset_id_logo { get; set; }
        public Guid? asset_id_header { get; set; }
        public Guid app_label_id { get; set; }

        public string display_name { get; set; }

        public string tag_line { get; set; }

        public bool enabled { get; set; }

        public int limit_principal { get; set; }
        public int limit_member { get; set; }
        public bool document_enabled { get; set; }
        public bool subscription_enabled { get; set; }
        public bool allow_orphan_users { get; set; }

        public string code { get; set; }

        public string timezone { get; set; }

        public NamingShim naming { get; set; }
        public AssetInfo logo { get; set; }
        public List<Term> terms_public { get; set; }
        public FactionConfig config { get; set; }
        public AppServer server { get; set; }

        public string crm_key { get; set; }
        public string crm_secret { get; set; }

        /// <summary>
        /// Nullable, so a view can carry no member or principal id.
        /// </summary>
        public Guid? member_id { get; set; }
        public Guid? principal_id { get; set; }

        public int principal_earnings_available { get; set; }

        public string handle { get; set; }
        public string principal_name { get; set; }

        public string subscription_display { get; set; }
        public ManagerType manager_type { get; set; }
        public SocialPolicy social_policy { get; set; }
        public PrincipalPath primary_path { get; set; }
        public bool has_term_manager { get; set; }
    }
}
