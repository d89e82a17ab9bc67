/*
 * Faction models at several levels of detail: FactionBase carries attached objects (naming,
 * assets, config, server, label, public terms, document mappings and inheriting faction ids),
 * Faction adds stored scalar fields and the ids that point to those objects, FactionSimple is a
 * small projection for display, and FactionTracking records per-area sync dates and logs. Faction,
 * FactionBase and FactionTracking derive from SDKModel; FactionSimple does not.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    public class FactionBase : SDKModel
    {
        public FactionBase()
        {
            // Only mappings is created here, so it is an empty list on a new instance, while
            // terms_public and factions_that_inherit_me stay null until assigned.
            mappings = new List<DocumentMap>();
        }

        public Naming naming { get; set; }
        public AssetInfo header { get; set; }
        public AssetInfo logo { get; set; }
        public FactionConfig config { get; set; }
        public AppServer server { get; set; }
        public AppLabel label { get; set; }
        public List<Term> terms_public { get; set; }
        public List<DocumentMap> mappings { get; set; }
        public List<Guid> factions_that_inherit_me { get; set; }
    }

    public class Faction : FactionBase
    {
        public Faction()
        {
        }

        public virtual Guid faction_id { get; set; }
        public virtual Guid naming_id { get; set; }
        public virtual Guid app_server_id { get; set; }
        public virtual Guid app_label_id { get; set; }
        /// <summary>
        /// Nullable ids because a faction may have no logo or header asset; the matching AssetInfo
        /// objects are FactionBase's logo and header.
        /// </summary>
        public virtual Guid? asset_id_logo { get; set; }
        public virtual Guid? asset_id_header { get; set; }
        public virtual string display_name { get; set; }
        public virtual string tag_line { get; set; }
        public virtual string code { get; set; }
        public virtual bool enabled { get; set; }
        public virtual bool searchable { get; set; }
        public virtual bool social_enabled { get; set; }
        public virtual bool document_enabled { get; set; }
        public virtual bool subscription_enabled { get; set; }
        public virtual string timezone { get; set; }
        public virtual string support_email { get; set; }
        public virtual string subscription { get; set; }
        public virtual int limit_principal { get; set; }
        public virtual int limit_prospect { get; set; }
        public virtual int limit_member { get; set; }
        public virtual bool allow_orphan_users { get; set; }
        public virtual bool stripe_success { get; set; }
        public virtual bool stripe_live_mode { get; set; }
        public virtual bool echo_success { get; set; }
        public virtual DateTime? echo_expires_utc { get; set; }

        /// <summary>
        /// Not virtual, unlike the fields above, so derived types cannot override it.
        /// </summary>
        public string display_name_search { get; set; }
    }

    public class FactionSimple
    {
        public Guid faction_id { get; set; }
        public string display_name { get; set; }
        public string tag_line { get; set; }
        public AssetInfo logo { get; set; }

        /// <summary>
        /// Returns display_name so string conversion shows the faction's name; a null display_name
        /// yields null.
        /// </summary>
        public override string ToString()
        {
            return display_name;
        }
    }

    public class FactionTracking : SDKModel
    {
        public FactionTracking()
        {
        }

        public virtual Guid faction_tracking_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual DateTime? document_sync_date { get; set; }
        public virtual string document_sync_log { get; set; }
        public virtual DateTime? subscription_sync_date { get; set; }
        public virtual string subscription_sync_log { get; set; }
        public virtual DateTime? component_sync_date { get; set; }
        public virtual string component_sync_log { get; set; }
        public virtual DateTime? entity_sync_date { get; set; }
        public virtual string entity_sync_log { get; set; }
        /// <summary>
        /// A plain string stored next to the entity sync date and log.
        /// </summary>
        public virtual string entity_type { get; set; }
        public virtual DateTime? report_sync_date { get; set; }
        public virtual string report_sync_log { get; set; }
    }
}
