/*
 * Records one account's state for one topic. The viewed, subscribed and favorite UTC times stay
 * null until set, and the record also carries a faction id.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class TopicResponse : TopicResponseBase
	{
		public virtual Guid topic_response_id { get; set; }

		public virtual Guid topic_id { get; set; }

		public virtual Guid account_id { get; set; }

		public virtual DateTime? viewed_utc { get; set; }

		public virtual DateTime? subscribed_utc { get; set; }

		public virtual DateTime? favorite_utc { get; set; }

		public Guid faction_id { get; set; }
	}
}
