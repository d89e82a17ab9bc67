using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Adds display state for one document in a seat package: the package item definition, its
    /// signers and UI status.
    /// </summary>
    public abstract class SeatPackageItemBase : SDKModel
    {
        /// <summary>
        /// The full PackageItem definition, sent along so the UI need not fetch it.
        /// </summary>
        public PackageItem package_item { get; set; }

        public string status_name { get; set; }

        /// <summary>
        /// Gets or sets signers on package item if any
        /// </summary>
        public List<DocumentSigner> signers { get; set; }

        /// <summary>
        /// Gets or sets signer status token
        /// </summary>
        public string ui_token { get; set; }

        /// <summary>
        /// Gets or sets signer status text
        /// </summary>
        public string ui_text { get; set; }

        /// <summary>
        /// Gets or sets whether person has already signed
        /// </summary>
        public bool ui_complete { get; set; }
    }

    /// <summary>
    /// One document's sign state within a seat package. It links a SeatPackage to a PackageItem.
    /// </summary>
    public class SeatPackageItem : SeatPackageItemBase
    {
        public SeatPackageItem(){}
        public virtual Guid seat_package_item_id { get; set; }
        public virtual Guid seat_package_id { get; set; }
        public virtual Guid package_item_id { get; set; }
        /// <summary>
        /// Its value set is defined by SignStatus.
        /// </summary>
        public virtual SignStatus status { get; set; }
        public virtual bool optional { get; set; }
        /// <summary>
        /// Sent, viewed and completed each have their own nullable time, so a document can be
        /// viewed without being completed.
        /// </summary>
        public virtual DateTime? sent_utc { get; set; }
        public virtual DateTime? completed_utc { get; set; }
        public virtual DateTime? viewed_utc { get; set; }
        public virtual bool removed { get; set; }
        /// <summary>
        /// As with SeatPackage, ignoring is a separate state from removal.
        /// </summary>
        public virtual DateTime? ignored_utc { get; set; }
        public virtual string ignored_reason { get; set; }
        public virtual DateTime? removed_utc { get; set; }
        public virtual DateTime? added_utc { get; set; }

        /// <summary>
        /// Values for the external agreement behind this document: identifier, link, embed data and
        /// a log with its last sync time.
        /// </summary>
        public virtual string agreement_identifier { get; set; }
        public virtual string agreement_url { get; set; }
        public virtual string agreement_embed { get; set; }
        public virtual string agreement_log { get; set; }
        public virtual DateTime? agreement_sync_utc { get; set; }

        /// <summary>
        /// Null means no due date.
        /// </summary>
        public virtual DateTime? duedate_utc { get; set; }
    }
}
