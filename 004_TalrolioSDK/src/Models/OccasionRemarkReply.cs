/*
 * Describes a reply to an occasion remark, with its account, time, text, mentions, markdown flag
 * and payload. faction_id and translations are its only non-virtual properties.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class OccasionRemarkReply : OccasionRemarkReplyBase
	{
		public virtual System.Guid occasion_remark_reply_id { get; set; }
		public virtual System.Guid occasion_remark_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual string text { get; set; }
		public virtual string mentions { get; set; }
		public virtual bool is_markdown { get; set; }
		public virtual string payload { get; set; }
		public System.Guid faction_id { get; set; }
		public EntityTranslation[] translations { get; set; }
	}
}
