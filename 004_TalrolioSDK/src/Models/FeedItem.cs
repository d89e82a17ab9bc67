/*
 * Two feed models. FeedItem holds one feed entry's identifiers, type, scope, status, release time,
 * optional links to a post, group, term and other records, and counters. FeedItemBase adds a
 * nested Post, three bool flags, integer year_month and year_week values, and extra strings.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class FeedItem : FeedItemBase
	{
		public virtual System.Guid feed_item_id { get; set; }

		public virtual System.Guid faction_id { get; set; }

		public virtual System.DateTime stamp_utc { get; set; }

		public virtual FeedItemType type { get; set; }

		public virtual FeedItemScope scope { get; set; }

		public virtual FeedItemStatus status { get; set; }

		public virtual bool pinned { get; set; }

		public virtual Intent intent { get; set; }

		/// <summary>
		/// The release time appears in three forms: this nullable UTC value, a timezone name
		/// string, and the DateTimeOffset release_timezone further down.
		/// </summary>
		public virtual System.Nullable<System.DateTime> release_utc { get; set; }

	    public virtual string release_utc_timezone { get; set; }

		public virtual string intent_identifier { get; set; }

		public virtual string intent_parameter { get; set; }

		public virtual Guid? post_id { get; set; }

		public virtual Guid? principal_id { get; set; }

		public virtual Guid? account_id { get; set; }

		public virtual Guid? member_id { get; set; }

		public virtual Guid? participant_id { get; set; }

		public virtual Guid? project_id { get; set; }

		public virtual Guid? group_id { get; set; }

		/// <summary>
		/// A separate nullable Guid from group_id, so an item can carry both at once.
		/// </summary>
		public virtual Guid? group_id_ignore { get; set; }

		public virtual Guid? term_id { get; set; }

		public virtual string status_note { get; set; }

		/// <summary>
		/// spam_count is nullable, while spams below is a plain int that defaults to 0; the two are
		/// independent properties.
		/// </summary>
		public virtual int? spam_count { get; set; }

		public virtual string payload { get; set; }

		public virtual string spam_reasons { get; set; }

		public virtual int likes { get; set; }

		public virtual int comments { get; set; }

		public virtual int shares { get; set; }

		public virtual DateTimeOffset? release_timezone { get; set; }

		public int spams { get; set; }

		public int popular { get; set; }

		public System.Guid account_id_owner { get; set; }

    }

    public class FeedItemBase : SDKModel
    {
        public Post post { get; set; }

        public bool liked { get; set; }

        public bool saved { get; set; }

        public bool ignored { get; set; }

        public int year_month { get; set; }

        public int year_week { get; set; }

        public virtual string mentions { get; set; }

        public string target_name { get; set; }

        public string release_utc_static { get; set; }
    }
}
