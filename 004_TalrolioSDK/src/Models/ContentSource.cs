/*
 * One content source with optional primary and secondary entry ids, a category, a name and lookup
 * name, two headers, two descriptions, associated and other names, an external category number and
 * two flags.
 */
using System;
namespace Talrolio.SDK.Models {
    public class ContentSource : SDKModel {
		public ContentSource() : base() {

		}

		public virtual Guid content_source_id {get;set;}
		/// <summary>
		/// Both entry ids are nullable, so a source may have neither of them.
		/// </summary>
		public virtual System.Guid? entry_id_primary {get;set;}
		public virtual System.Guid? entry_id_secondary {get;set;}
		public virtual string  category {get;set;}
		public virtual string  name {get;set;}
		public virtual string  name_lookup {get;set;}
		public virtual string  header_1 {get;set;}
		public virtual string  header_2 {get;set;}
		public virtual string  description_1 {get;set;}
		public virtual string  description_2 {get;set;}
		public virtual string  associated_names {get;set;}
		public virtual string  other_names {get;set;}
		public virtual int external_category {get;set;}
		public virtual bool is_oem {get;set;}
		public virtual bool should_claim_others {get;set;}
   }
}
