/*
 * Describes one account's remark on an occasion, with its time, text, mentions, a payload and a
 * reply count. It also has dismissed and markdown flags. faction_id, reply_total and translations
 * are not virtual.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class OccasionRemark : OccasionRemarkBase
	{
		public virtual System.Guid occasion_remark_id { get; set; }
		public virtual System.Guid occasion_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual string text { get; set; }
		public virtual string mentions { get; set; }
		public virtual bool dismissed { get; set; }
		public virtual bool is_markdown { get; set; }
		public virtual string payload { get; set; }
		public int reply_total { get; set; }
		public System.Guid faction_id { get; set; }
		public EntityTranslation[] translations { get; set; }
	}
}
