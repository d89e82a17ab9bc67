/*
 * Links a feed_item_id and an account_id. Like, share, favorite and ignore each carry a nullable
 * UTC time, and ignore also carries a reason text.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class FeedBack : SDKModel
	{
		public virtual System.Guid feedback_id { get; set; }

		public virtual System.Guid feed_item_id { get; set; }

		public virtual System.Guid account_id { get; set; }

		public virtual System.Nullable<System.DateTime> like_utc { get; set; }

		public virtual System.Nullable<System.DateTime> share_utc { get; set; }

		public virtual System.Nullable<System.DateTime> favorite_utc { get; set; }

		public virtual System.Nullable<System.DateTime> ignore_utc { get; set; }

		public virtual string ignore_reason { get; set; }

		public System.Guid faction_id { get; set; }
	}
}
