/*
 * Record for a prospect within a faction, with an enabled flag, name, external category and
 * identifier, tags, and limit and consumed counters; it derives directly from SDKModel.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class Prospect : SDKModel
    {
        public Prospect() {}
        public virtual Guid prospect_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual bool enabled { get; set; }
        public virtual string name { get; set; }
        public virtual string external_category { get; set; }
        public virtual string external_identifier { get; set; }
        public virtual string tags { get; set; }
        public virtual int limit { get; set; }
        public virtual int consumed { get; set; }
    }
}
