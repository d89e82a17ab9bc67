/*
 * Describes one bulletin belonging to a faction: its category, timing, type, scope, state flags,
 * many optional targeting ids, call-to-action links, response labels and text content. It extends
 * BulletinBase. The virtual properties may be overridden by subclasses, while the last four
 * properties are plain. No logic here relates the flags to the ids, so callers must keep them
 * consistent themselves.
 */
using System;
namespace Talrolio.SDK.Models {
    public class Bulletin : BulletinBase {
		public Bulletin() : base() {

		}

		public virtual Guid bulletin_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual System.Guid bulletin_category_id {get;set;}
		public virtual System.Guid? asset_id {get;set;}
		public virtual DateTime stamp_utc {get;set;}
		/// <summary>
		/// Nullable UTC release time, stored next to a separate time zone string and, further down,
		/// a DateTimeOffset release_timezone; nothing in this class keeps the three aligned.
		/// </summary>
		public virtual DateTime? release_utc {get;set;}
		public virtual string  release_utc_timezone {get;set;}
		public virtual BulletinType engagement {get;set;}
		public virtual BulletinScope scope {get;set;}
		public virtual InteractionMode interaction_mode {get;set;}
		public virtual PermanenceKind permanence_kind {get;set;}
		public virtual bool sticky {get;set;}
		public virtual int priority {get;set;}
		public virtual bool active {get;set;}
		public virtual bool draft {get;set;}
		public virtual bool conditioned {get;set;}
		/// <summary>
		/// Raw JSON text kept as a string; this class neither parses it nor checks it against the
		/// conditioned flag.
		/// </summary>
		public virtual string  conditions_json {get;set;}
		public virtual System.Guid? account_id_owner {get;set;}
		public virtual System.Guid? principal_id {get;set;}
		public virtual System.Guid? account_id {get;set;}
		public virtual System.Guid? member_id {get;set;}
		public virtual System.Guid? participant_id {get;set;}
		public virtual System.Guid? project_id {get;set;}
		public virtual System.Guid? group_id {get;set;}
		public virtual System.Guid? group_id_ignore {get;set;}
		public virtual System.Guid? term_id {get;set;}
		public virtual System.Guid? cta_occasion_id {get;set;}
		public virtual System.Guid? cta_package_item_id {get;set;}
		public virtual System.Guid? cta_package_id {get;set;}
		public virtual System.Guid? cta_form_config_id {get;set;}
		public virtual System.Guid? occasion_id {get;set;}
		public virtual System.Guid? term_id_authored {get;set;}
		public virtual string  cta_url_target {get;set;}
		public virtual string  cta_url_text {get;set;}
		public virtual bool is_term_authored {get;set;}
		public virtual bool pinned {get;set;}
		public virtual int stack_tab {get;set;}
		public virtual string  response_positive {get;set;}
		public virtual string  response_neutral {get;set;}
		public virtual string  response_negative {get;set;}
		public virtual bool has_detail {get;set;}
		public virtual string  title {get;set;}
		public virtual string  push_message {get;set;}
		public virtual string  summary {get;set;}
		public virtual string  payload {get;set;}
		public virtual int remark_total {get;set;}
		/// <summary>
		/// Raw JSON string; adhoc_target_ids and is_adhoc below are separate typed values that this
		/// class never derives from it.
		/// </summary>
		public virtual string  adhoc_target_json {get;set;}
		public virtual string  help_group {get;set;}
		public virtual string  help_tag {get;set;}
		public virtual DateTimeOffset? release_timezone {get;set;}
		public string category_name {get;set;}
		public EntityTranslation[] translations {get;set;}
		public Guid[] adhoc_target_ids {get;set;}
		public bool is_adhoc {get;set;}
  }
}
