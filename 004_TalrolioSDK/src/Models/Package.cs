/*
 * Record for a package: its own id, owning faction_id, name, description, category and tags, plus
 * a removed flag with an optional removed_utc timestamp.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class Package : SDKModel
    {
        public Package() {}
        public virtual Guid package_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual string name { get; set; }
        public virtual string description { get; set; }
        public virtual string category { get; set; }
        public virtual string tags { get; set; }
        public virtual bool removed { get; set; }
        public virtual DateTime? removed_utc { get; set; }
    }
}
