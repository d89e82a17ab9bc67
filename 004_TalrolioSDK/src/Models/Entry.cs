/*
 * Describes one entry in a thread, with its account, rank, time, text, mentions and like count.
 * translations holds EntityTranslation records, and faction_id is not virtual.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class Entry : EntryBase
	{
		public virtual System.Guid entry_id { get; set; }
		public virtual System.Guid thread_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual int rank { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual string text { get; set; }
		public System.Guid topic_id { get; set; }
		public string mentions { get; set; }
		public int likes { get; set; }
		public System.Guid faction_id { get; set; }
		public EntityTranslation[] translations { get; set; }
	}
}
