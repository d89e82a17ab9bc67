/*
 * Describes a topic under a required faction id, with nullable Guid links to a principal, project,
 * program, group, term, occasion and asset, each null when unset. Separate flags mark the topic
 * locked, its threads locked, or the topic disabled. Tags exist both as one string and as the
 * separate tag_list.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class Topic : TopicBase
	{
		public virtual Guid topic_id { get; set; }

		public virtual Guid faction_id { get; set; }

		public virtual Guid? principal_id { get; set; }

		public virtual Guid? project_id { get; set; }

		public virtual Guid? program_id { get; set; }

		public virtual Guid? group_id { get; set; }

		/// <summary>
		/// Nullable like the other optional links; a null value means none is set.
		/// </summary>
		public virtual Guid? group_id_ignore { get; set; }

		public virtual Guid? term_id { get; set; }

		public virtual Guid? occasion_id { get; set; }

		public virtual Guid? asset_id { get; set; }

		public virtual int priority { get; set; }

		public virtual TopicScope scope { get; set; }

		public virtual bool locked { get; set; }

		public virtual bool threads_locked { get; set; }

		public virtual bool disabled { get; set; }

		public virtual string name { get; set; }

		public virtual TopicFlag flag { get; set; }

		public virtual string description { get; set; }

		public virtual string tags { get; set; }

		/// <summary>
		/// Non-virtual, like thread_count, followers and translations below.
		/// </summary>
		public List<string> tag_list { get; set; }

		public int thread_count { get; set; }

		public int followers { get; set; }

		public EntityTranslation[] translations { get; set; }
	}

}
