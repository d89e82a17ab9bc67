/*
 * Keeps an account's nullable subscribed and favorite timestamps for a thread; the inherited
 * is_favorite and is_subscribed booleans are separate fields and are not derived from them.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class ThreadResponse : ThreadResponseBase
    {
        public ThreadResponse() { }


        // DB Properties
        public virtual Guid thread_response_id { get; set; }
        public virtual Guid thread_id { get; set; }
        public virtual Guid account_id { get; set; }


        // Extended model properties (set before sending)
        public Guid faction_id { get; set; }

        public virtual DateTime? subscribed_utc {get;set;}
        public virtual DateTime? favorite_utc {get;set;}

    }
}
