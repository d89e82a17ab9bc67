namespace Talrolio.SDK.Models
{
	/// <summary>
	/// Well-known keys for using with Account.UserSettings
	/// 
	/// <remarks>
	/// In this language version, UserSettings is a flat object.  In
	/// future versions of the CRM, hierarchical keys might possibly
	/// be allowed.  Always remember you are using a dictionary key
	/// lookup structure.
	/// 
	/// OK:  push_no_this
	/// Not OK:  push.no.this
	/// </remarks>
	/// </summary>
	public class WellKnownAccountSettings
	{
		/// <summary>
		/// Every push key below starts with this prefix, so a prefix match finds them all. A new
		/// push key must keep it.
		/// </summary>
		public const string PUSH_PREFIX = "push_";

		/// <summary>
		/// Values are stored dictionary keys. Renaming a constant is harmless, but changing its
		/// string orphans saved settings. Keys stay flat with underscores, never dots.
		/// </summary>
		public const string PUSH_NO_SINGLE = "push_no_hvn_single";
		public const string PUSH_NO_BULLETIN_MENTION = "push_no_hvn_bull_mtn"; // any bulletins created im mentioned me
		public const string PUSH_NO_REMARK_ADDED_OWNER = "push_no_hvn_remark_add_self"; // remark added to a bulletin that i created (owner of bulletin)
		public const string PUSH_NO_REMARK_ADDED_PARTICIPANT = "push_no_hvn_remark_add_part"; // remak added to bulletin that i participating in (participated)
		public const string PUSH_NO_FEED_MENTION = "push_no_hvn_feed_mtn"; // i was metioned in a feed
		public const string PUSH_NO_COMMENT_ADDED_OWNER = "push_no_hvn_comm_add_self"; // a comment was added to my feed entry (feed entry owner)
		public const string PUSH_NO_COMMENT_ADDED_PARTICIPANT = "push_no_hvn_comm_add_part"; // a comment was added to a feed entry i participated in

		/// <summary>
		/// Program remark keys follow the same mention, owner and participant split as the feed and
		/// bulletin keys.
		/// </summary>
		public const string PUSH_NO_PROGRAMREMARK_MENTION = "push_no_hvn_prgrmk_mtn"; // if i was mentioned in a progrmark
		public const string PUSH_NO_PROGRAMREMARK_ADDED_OWNER = "push_no_hvn_prgrmk_add_self"; // if progrmark added to program i created
		public const string PUSH_NO_PROGRAMREMARK_ADDED_PARTICIPANT = "push_no_hvn_prgrmk_add_part"; // if progrmark added to a program i am a participant in

		public const string PUSH_NO_ENTRY_MENTION = "push_no_hvn_entry_mtn";	// if am mentioned in a converation
		public const string PUSH_NO_ENTRY_ADDED_FOLLOWING = "push_no_hvn_entry_add_foll"; // if a remark is added to a converation i am following
		public const string PUSH_NO_TOPIC_ADDED_FOLLOWING = "push_no_hvn_topic_add"; // if a conversation is added to a topic i am following
	}
}
