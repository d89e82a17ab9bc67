/*
 * Defines one kind of entity in a faction: its singular and plural names, an enabled flag, a tab,
 * a report mechanism, external sync state, a label and visible flag for each generic slot, a
 * create message and a payload.
 */
using System;
namespace Talrolio.SDK.Models {
    public class EntityKind : SDKModel {
		public EntityKind() : base() {

		}

		public virtual Guid entity_kind_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual string  entity_name_singular {get;set;}
		public virtual string  entity_name_plural {get;set;}
		public virtual bool enabled {get;set;}
		public virtual int entity_tab {get;set;}
		public virtual EntityReportMechanism entity_report_mechanism {get;set;}
		public virtual string  external_system {get;set;}
		public virtual DateTime? external_sync_stamp {get;set;}
		public virtual string  external_sync_log {get;set;}
		public virtual string  group_tag_name {get;set;}
		/// <summary>
		/// The names follow the pattern slot_n_name for n from 1 to 3, and each pairs with a
		/// slot_n_visible flag below; for example, text_2_name pairs with text_2_visible.
		/// </summary>
		public virtual string  text_1_name {get;set;}
		public virtual string  text_2_name {get;set;}
		public virtual string  text_3_name {get;set;}
		public virtual string  int_1_name {get;set;}
		public virtual string  int_2_name {get;set;}
		public virtual string  int_3_name {get;set;}
		public virtual string  date_1_name {get;set;}
		public virtual string  date_2_name {get;set;}
		public virtual string  date_3_name {get;set;}
		public virtual string  decimal_1_name {get;set;}
		public virtual string  decimal_2_name {get;set;}
		public virtual string  decimal_3_name {get;set;}
		/// <summary>
		/// Twelve booleans, one per named slot; as bools they default to false, so every slot flag
		/// starts false on a new instance until it is set.
		/// </summary>
		public virtual bool text_1_visible {get;set;}
		public virtual bool text_2_visible {get;set;}
		public virtual bool text_3_visible {get;set;}
		public virtual bool date_1_visible {get;set;}
		public virtual bool date_2_visible {get;set;}
		public virtual bool date_3_visible {get;set;}
		public virtual bool int_1_visible {get;set;}
		public virtual bool int_2_visible {get;set;}
		public virtual bool int_3_visible {get;set;}
		public virtual bool decimal_1_visible {get;set;}
		public virtual bool decimal_2_visible {get;set;}
		public virtual bool decimal_3_visible {get;set;}
		public virtual string  create_message {get;set;}
		public virtual string  payload {get;set;}
   }
}
