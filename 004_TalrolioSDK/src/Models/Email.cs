/*
 * Describes one email record: sender and recipient names and addresses, subject, body, cc list and
 * message type, plus send state in should_send, sent and attempts, and transport details in
 * transport_tag, transport_utc and transport_log.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class Email : SDKModel
    {
        public Email() { }


        // DB Properties
        public virtual Guid email_id { get; set; }

        /// <summary>
        /// app_label_id and account_id are nullable, so a record need not carry either.
        /// </summary>
        public virtual Guid? app_label_id { get; set; }
        public virtual bool should_send { get; set; }
        public virtual bool sent { get; set; }
        /// <summary>
        /// attempts is a plain int that starts at zero on a new instance.
        /// </summary>
        public virtual int attempts { get; set; }
        public virtual Guid? account_id { get; set; }

        public virtual string from_name { get; set; }
        public virtual string from_email { get; set; }
        public virtual string to_name { get; set; }
        public virtual string to_email { get; set; }
        public virtual string subject { get; set; }
        public virtual string message_type_id { get; set; }
        public virtual string message_type_name { get; set; }

        public virtual string transport_tag { get; set; }
        public virtual DateTime? transport_utc { get; set; }
        public virtual Dependency dependencies { get; set; }
        public virtual string callback { get; set; }
        /// <summary>
        /// cc_list is a single string, not a collection.
        /// </summary>
        public virtual string cc_list { get; set; }

        public virtual string body { get; set; }

        public virtual string transport_log { get; set; }
    }
}
