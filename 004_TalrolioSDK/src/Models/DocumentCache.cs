/*
 * Cached document entry for a faction with a name, identifier and hidden flag, plus verification
 * state: should_verify, verified, and the time, note and log of verification.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class DocumentCache : SDKModel
    {
        public DocumentCache()
        {
        }

        public virtual Guid document_cache_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual string name { get; set; }
        public virtual string identifier { get; set; }
        public virtual bool hidden { get; set; }
        public virtual bool should_verify { get; set; }
        public virtual bool verified { get; set; }
        /// <summary>
        /// Nullable so an entry can have no verification time.
        /// </summary>
        public virtual DateTime? verified_utc { get; set; }
        public virtual string verified_note { get; set; }
        public virtual string verified_log { get; set; }
    }
}
