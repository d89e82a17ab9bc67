/*
 * Grants an account a TopicPermission on a topic at an integer tier, with faction_id and
 * display_name carried beside the stored fields.
 */
using System;

using System.Xml.Serialization;


namespace Talrolio.SDK.Models
{
    public class TopicDesignation : SDKModel
    {

        public TopicDesignation() { }

        // DB Properties
        public virtual Guid topic_designation_id { get; set; }
        public virtual Guid topic_id { get; set; }
        public virtual Guid account_id { get; set; }

        public virtual TopicPermission permission { get; set; }
        public virtual int tier { get; set; }

        public Guid faction_id { get; set; }

        public string display_name { get; set; }
    }
}
