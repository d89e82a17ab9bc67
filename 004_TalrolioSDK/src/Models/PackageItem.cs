/*
 * One entry inside a package, linked to its Package by package_id. It holds a name, a document
 * name and identifier, description, tags, and optional, sign_once and removed flags. removed_utc
 * stays null unless a time is set.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class PackageItem : SDKModel
    {
        public PackageItem() {}
        public virtual Guid package_item_id { get; set; }
        public virtual Guid package_id { get; set; }
        public virtual string name { get; set; }
        public virtual bool optional { get; set; }
        public virtual string document_name { get; set; }
        public virtual string document_identifier { get; set; }
        /// <summary>
        /// Nullable, so an item can have no sequence at all; null is distinct from 0.
        /// </summary>
        public virtual int? sequence { get; set; }
        public virtual string description { get; set; }
        public virtual string tags { get; set; }
        public virtual bool removed { get; set; }
        public virtual bool sign_once { get; set; }
        public virtual DateTime? removed_utc { get; set; }
    }
}
