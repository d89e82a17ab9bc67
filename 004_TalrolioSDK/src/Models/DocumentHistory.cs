/*
 * DocumentHistoryBase carries package and package item names; DocumentHistory adds one event for a
 * seat package item, with its index, date, type, email, description and remark, plus seat,
 * principal and faction ids and a removed flag.
 */
using System;

namespace Talrolio.SDK.Models
{
    public abstract class DocumentHistoryBase : SDKModel
    {
        protected DocumentHistoryBase() { }

        public string package_item_name { get; set; }
        public string package_name { get; set; }
    }

    public class DocumentHistory : DocumentHistoryBase
    {
        public DocumentHistory()
        {
        }

        public virtual Guid document_history_id { get; set; }
        public virtual Guid seat_package_item_id { get; set; }
        public virtual int index { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime event_date { get; set; }
        public virtual string event_type { get; set; }
        public virtual string email { get; set; }
        public virtual string description { get; set; }
        public virtual string remark { get; set; }
        /// <summary>
        /// These four are not virtual, unlike the fields above, so derived types cannot override
        /// them.
        /// </summary>
        public bool removed { get; set; }
        public Guid seat_id { get; set; }
        public Guid principal_id { get; set; }
        public Guid faction_id { get; set; }
    }
}
