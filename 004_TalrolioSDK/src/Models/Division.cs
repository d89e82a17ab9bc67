/*
 * Division record scoped to a faction by faction_id, with a name and description; its properties
 * are virtual so derived types can override them.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class Division : SDKModel
    {
        public Division()
        {
        }

        public virtual Guid division_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual string name { get; set; }
        public virtual string description { get; set; }
    }
}
