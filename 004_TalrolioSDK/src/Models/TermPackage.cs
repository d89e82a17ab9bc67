/*
 * Attaches a package to a term, optionally aimed at one target seat and optionally linked to a
 * source bulletin, with a name, description, optional flag, priority and removal state. added_utc
 * is a plain DateTime, so an unset value reads as DateTime.MinValue, while removed_utc and
 * duedate_utc use null for absent. The last two properties add a principal display name and the
 * owning faction id.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class TermPackage : SDKModel
    {
        public TermPackage() {}
        public virtual Guid term_package_id { get; set; }
        public virtual Guid package_id { get; set; }
        public virtual Guid term_id { get; set; }
        public virtual Guid? target_seat_id { get; set; }
        public virtual Guid? bulletin_id_source { get; set; }
        public virtual string name { get; set; }
        public virtual bool optional { get; set; }
        public virtual int priority { get; set; }
        public virtual bool removed { get; set; }
        public virtual DateTime added_utc { get; set; }
        public virtual DateTime? removed_utc { get; set; }
        public virtual string description { get; set; }

        public virtual DateTime? duedate_utc { get; set; }
        public string principal_display_name { get; set; }

        /// <summary>
        /// ID identifying the owner of this Term.
        /// </summary>
        public Guid faction_id { get; set; }
    }
}
