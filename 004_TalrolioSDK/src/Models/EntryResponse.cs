/*
 * Records one account's response to an entry. like_utc and ignore_utc are nullable times, and
 * ignore_reason holds text for ignoring. faction_id is the only non-virtual property.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class EntryResponse : EntryResponseBase
	{
		public virtual System.Guid entry_response_id { get; set; }
		public virtual System.Guid entry_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.Nullable<System.DateTime> like_utc { get; set; }
		public virtual System.Nullable<System.DateTime> ignore_utc { get; set; }
		public virtual string ignore_reason { get; set; }
		public System.Guid faction_id { get; set; }
	}
}
