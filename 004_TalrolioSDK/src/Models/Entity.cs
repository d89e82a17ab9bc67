/*
 * One entity of a given kind owned by a principal, with a name, a group tag, three generic slots
 * each for text, decimal, date, int and Guid, a payload and order fields. The non-virtual
 * properties at the end carry rating data, kind names, a tab, timestamps and a detail count
 * alongside the stored values.
 */
using System;
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class Entity : SDKModel {
		public Entity() : base() {

		}

		public virtual Guid entity_id {get;set;}
		/// <summary>
		/// A Guid with the same name as EntityKind's key. EntityKind carries a name and a visible
		/// flag for the text, int, date and decimal slots here, but has none for the guid slots.
		/// </summary>
		public virtual System.Guid entity_kind_id {get;set;}
		public virtual System.Guid principal_id {get;set;}
		public virtual System.Guid? product_id {get;set;}
		public virtual string  name {get;set;}
		public virtual string  group_tag {get;set;}
		public virtual string  text_1 {get;set;}
		public virtual string  text_2 {get;set;}
		public virtual string  text_3 {get;set;}
		public virtual decimal? decimal_1 {get;set;}
		public virtual decimal? decimal_2 {get;set;}
		public virtual decimal? decimal_3 {get;set;}
		public virtual DateTime? date_1 {get;set;}
		public virtual DateTime? date_2 {get;set;}
		public virtual DateTime? date_3 {get;set;}
		public virtual int? int_1 {get;set;}
		public virtual int? int_2 {get;set;}
		public virtual int? int_3 {get;set;}
		public virtual System.Guid? guid_1 {get;set;}
		public virtual System.Guid? guid_2 {get;set;}
		public virtual System.Guid? guid_3 {get;set;}
		public virtual string  payload {get;set;}
		public virtual string  external_identifier {get;set;}
		public virtual string  order_identifier {get;set;}
		public virtual bool order_test_mode {get;set;}
		public virtual string  order_display {get;set;}
		public virtual DateTime? order_stamp {get;set;}
		public List<string> rating_groups {get;set;}
		public IDPair[] rating_list {get;set;}
		public string entity_name_singular {get;set;}
		public string entity_name_plural {get;set;}
		public int entity_tab { get; set; }
		public DateTime? created_utc { get; set; }
		public DateTime? updated_utc { get; set; }
		public int detail_count { get; set; }
  }
}
