/*
 * Holds a contact submission: a Guid key plus sender email and name, a subject and a message, all
 * virtual so a derived type can override them.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class Contact : SDKModel
    {
        public Contact() { }


        // DB Properties
        public virtual Guid contact_id { get; set; }

        public virtual string email { get; set; }
        public virtual string name { get; set; }
        public virtual string subject { get; set; }
        public virtual string message { get; set; }

    }

}
