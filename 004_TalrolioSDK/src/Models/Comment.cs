/*
 * Stores one comment on a feed item, adding keys, text, mention and payload strings to the author,
 * sections and annotations inherited from CommentBase.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
	public class Comment: CommentBase
	{

        public Comment() { }

        //DB Properties
		public virtual Guid comment_id { get; set; }
        public virtual Guid feed_item_id { get; set; }
		public virtual Guid account_id { get; set; }
		/// <summary>
		/// stamp_utc is a non-nullable DateTime, so an unset value reads as default(DateTime).
		/// </summary>
		public virtual DateTime stamp_utc { get; set; }

		public virtual string text { get; set; }
        /// <summary>
        /// mentions is a single string, separate from the inherited mention_list array, and nothing
        /// here derives one from the other.
        /// </summary>
        public virtual string mentions { get; set; }

		public virtual bool is_markdown { get; set; }

        public virtual string payload { get; set; }


        // Extended model properties (set before sending)
        public int reply_total { get; set; }
        public Guid faction_id { get; set; }

        public EntityTranslation[] translations { get; set; }
	}
}
