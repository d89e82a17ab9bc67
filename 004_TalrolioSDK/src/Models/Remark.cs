using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A member's remark on a bulletin; mentions is a comma-separated list of handles.
    /// </summary>
    public class Remark : RemarkBase
    {
        public Remark() { }

        public virtual Guid remark_id { get; set; }
        public virtual Guid bulletin_id { get; set; }
        public virtual Guid account_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual DateTime stamp_utc { get; set; }
        public virtual string text { get; set; }
        public virtual string mentions { get; set; }
        public virtual bool is_markdown { get; set; }
        public virtual string payload { get; set; }
    }
}
