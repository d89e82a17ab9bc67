/*
 * Describes one scheduled occasion in a faction: its category, timing, status, scope and kind,
 * optional links to accounts, groups, terms, patterns and builders, item claim limits, and counts
 * of responses. It inherits display and list fields from OccasionBase. OccasionBase holds Occasion
 * objects as its children and header, so occasions can nest inside each other. The virtual
 * properties come first, and the plain ones after them carry counts, names and tag data.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Occasion : OccasionBase
	{
		#region Constructor
		public Occasion()
		{

		}
		#endregion

		#region Properties

		public virtual System.Guid occasion_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid occasion_category_id { get; set; }
		public virtual System.Nullable<System.Guid> account_id { get; set; }
		public virtual System.Nullable<System.Guid> asset_id { get; set; }
		public virtual System.Nullable<System.Guid> occasion_pattern_id { get; set; }
		public virtual System.Nullable<System.Guid> occasion_id_root { get; set; }
		/// <summary>
		/// start_utc and end_utc are non-nullable DateTime values, while start_relative and
		/// end_relative below are DateTimeOffset values, which carry an offset.
		/// </summary>
		public virtual System.DateTime start_utc { get; set; }
		public virtual System.DateTime end_utc { get; set; }
		public virtual string start_utc_timezone { get; set; }
		public virtual string external_identifier { get; set; }
		public virtual bool disable_conversations { get; set; }
		public virtual bool allday { get; set; }
		public virtual bool track_guests { get; set; }
		/// <summary>
		/// guest_limit and rsvp_limit are plain ints that default to 0; no check here keeps them
		/// non-negative.
		/// </summary>
		public virtual int guest_limit { get; set; }
		public virtual int pattern_sequence { get; set; }
		public virtual OccasionStatus status { get; set; }
		public virtual OccasionScope scope { get; set; }
		public virtual OccasionKind kind { get; set; }
		public virtual int rsvp_limit { get; set; }
		public virtual Nullable<Guid> principal_id { get; set; }
		public virtual Nullable<Guid> project_id { get; set; }
		public virtual Nullable<Guid> group_id { get; set; }
		public virtual Nullable<Guid> group_id_ignore { get; set; }
		public virtual Nullable<Guid> term_id { get; set; }
		public virtual Nullable<Guid> form_config_id { get; set; }
		public virtual Nullable<Guid> account_id_owner { get; set; }
		public virtual Nullable<Guid> content_builder_id { get; set; }
		public virtual Nullable<Guid> term_id_authored { get; set; }
		public virtual string title { get; set; }
		public virtual string location { get; set; }
		public virtual string description { get; set; }
		public virtual Nullable<bool> items_enabled { get; set; }
		public virtual int change_sequence { get; set; }
		/// <summary>
		/// items_min and items_max are nullable, so an unset bound is null rather than 0.
		/// </summary>
		public virtual Nullable<int> items_min { get; set; }
		public virtual Nullable<int> items_max { get; set; }
		public virtual string item_name { get; set; }
		public virtual bool is_term_authored { get; set; }
		public virtual string payload { get; set; }
		public virtual string builder_content { get; set; }
		/// <summary>
		/// term_tags_json is a string, while term_tags and term_tag_list below hold tags as arrays;
		/// nothing here keeps them in step.
		/// </summary>
		public virtual string term_tags_json { get; set; }
		public virtual DateTimeOffset start_relative { get; set; }
		public virtual DateTimeOffset end_relative { get; set; }				
		/// <summary>
		/// The attending, tentative and declined counts are separate ints with no link to is_full,
		/// which is set on its own.
		/// </summary>
		public int attending { get; set; }
		public bool is_full { get; set; }
		public bool has_builder { get; set; }
		public int tentative_attending { get; set; }
		public int rsvp_count { get; set; }
		public int tentative { get; set; }
		public int declined { get; set; }
		public string category_name { get; set; }
		public EntityTranslation[] translations { get; set; }
		public bool is_pattern_primary { get; set; }
		public Guid[] term_tags { get; set; }
		public IDPair[] term_tag_list { get; set; }

		#endregion
	}
}
