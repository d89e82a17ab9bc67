/*
 * Record for a principal within a faction. It holds identity and display names, an optional avatar
 * asset, an access code, external category and identifier, subscription fields, and iOS and
 * Android in-app purchase owners and identifiers. It also carries tags, an expected signer count
 * and limit and consumed counters.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class Principal : PrincipalBase
    {
        public Principal() {}
        public virtual Guid principal_id { get; set; }
        public virtual Guid faction_id { get; set; }
        /// <summary>
        /// Nullable: null means no avatar asset is linked.
        /// </summary>
        public virtual Guid? asset_id_avatar { get; set; }
        public virtual bool enabled { get; set; }
        public virtual string full_name { get; set; }
        public virtual string display_name { get; set; }
        public virtual string access_code { get; set; }
        public virtual string external_category { get; set; }
        public virtual string external_identifier { get; set; }
        public virtual string subscription_initial { get; set; }
        public virtual string subscription_system { get; set; }
        public virtual string subscription_owner { get; set; }

        // ios
        public virtual string iap_ios_owner { get; set; }
        public virtual string iap_ios_identifier { get; set; }
        // android
        public virtual string iap_droid_owner { get; set; }
        public virtual string iap_droid_identifier { get; set; }

        public virtual string subscription_identifier { get; set; }
        public virtual bool subscription_test_mode { get; set; }
        public virtual string subscription_display { get; set; }
        public virtual DateTime? subscription_stamp { get; set; }
        public virtual int expected_signers { get; set; }
        public virtual string tags { get; set; }
        /// <summary>
        /// limit and consumed are independent integers; nothing in this class keeps consumed at or
        /// below limit.
        /// </summary>
        public virtual int limit { get; set; }
        public virtual int consumed { get; set; }
        public virtual string embedded_code { get; set; }

        /// <summary>
        /// Unlike the fields above, the four properties from here on are not virtual, so a subclass
        /// cannot override them; PrincipalInput inherits them as they are.
        /// </summary>
        public string display_name_handle { get; set; }
        public string full_name_search { get; set; }
        public string members_search { get; set; }
        public int degrees { get; set; }
    }
}
