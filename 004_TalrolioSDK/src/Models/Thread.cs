using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A forum thread; DB properties map to stored columns, while the extended ones are filled in
    /// before sending.
    /// </summary>
    public class Thread : ThreadBase
    {
        public Thread() { }


        // DB Properties
        public virtual Guid thread_id { get; set; }
        public virtual Guid topic_id { get; set; }
        public virtual Guid account_id { get; set; }
        /// <summary>
        /// Null for a top-level thread.
        /// </summary>
        public virtual Guid? thread_id_reply { get; set; } // The replied-to thread's thread_id if this thread is a response to another thread

        public virtual Guid? asset_id { get; set; }
        public virtual DateTime stamp_utc { get; set; } // The original post date of this thread

        public virtual bool disabled { get; set; }
        public virtual bool locked { get; set; }
        public virtual bool sticky { get; set; }
        /// <summary>
        /// Sticky ordering priority, used only when sticky is set.
        /// </summary>
        public virtual int sticky_priority { get; set; }

        public virtual int rank { get; set; }

        public virtual string external_identifier { get; set; }
        /// <summary>
        /// Raw tag string as stored; tag_list is the split form sent to clients.
        /// </summary>
        public virtual string tags { get; set; }

        public virtual string text { get; set; }

        // Extended model properties (set before sending)
        public DateTime latest_stamp_utc { get; set; }

        public List<string> tag_list { get; set; }
        public int entry_count { get; set; }
        public Guid faction_id { get; set; }

        public Entry latest_entry { get; set; }
        /// <summary>
        /// The current member's own favorite and subscription state for this thread.
        /// </summary>
        public ThreadResponse thread_response { get; set; }

        public EntityTranslation[] translations { get; set; }
    }
}
