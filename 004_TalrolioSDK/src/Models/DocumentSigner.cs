/*
 * DocumentSignerBase carries readable status and account names; DocumentSigner tracks one signer,
 * linked to a seat package item and a member, with its SignStatus, a signing URL and log, and
 * nullable UTC times for sent, viewed, completed and last signing sync.
 */
using System;

namespace Talrolio.SDK.Models
{
    public abstract class DocumentSignerBase : SDKModel
    {
        protected DocumentSignerBase() { }

        public string status_name { get; set; }
        public string account_display_name { get; set; }
    }

    public class DocumentSigner : DocumentSignerBase
    {
        public DocumentSigner()
        {
        }

        public virtual Guid document_signer_id { get; set; }
        public virtual Guid seat_package_item_id { get; set; }
        public virtual Guid member_id { get; set; }
        public virtual SignStatus status { get; set; }
        public virtual DateTime? sent_utc { get; set; }
        public virtual DateTime? completed_utc { get; set; }
        public virtual DateTime? viewed_utc { get; set; }
        public virtual string signing_url { get; set; }
        public virtual string signing_log { get; set; }
        public virtual DateTime? signing_sync_utc { get; set; }
    }
}
