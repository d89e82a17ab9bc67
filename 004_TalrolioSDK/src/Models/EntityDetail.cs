/*
 * One detail row under an entity, with an optional thread, name, rating fields, priority, payload
 * and external identifier, plus a group filter and two IDPair values.
 */
using System;
namespace Talrolio.SDK.Models {
    public class EntityDetail : SDKModel {
		public EntityDetail() : base() {

		}

		public virtual Guid entity_detail_id {get;set;}
		public virtual System.Guid entity_id {get;set;}
		public virtual System.Guid? thread_id {get;set;}
		public virtual string  name {get;set;}
		public virtual string  rating_name {get;set;}
		public virtual string  rating_code {get;set;}
		public virtual string  rating_group {get;set;}
		/// <summary>
		/// Nullable int, so an unrated detail stays distinct from a rating of zero.
		/// </summary>
		public virtual int? rating {get;set;}
		public virtual int priority {get;set;}
		public virtual string  payload {get;set;}
		public virtual string  external_identifier {get;set;}
		public string rating_group_filter { get; set; }
		public IDPair group_start { get; set; }
		public IDPair group_help { get; set; }
   }
}
