/*
 * One translated name for a bulletin category in one language, with its availability, translation
 * time, a log and the detected language. The culture property is the only one that is not virtual.
 */
using System;
namespace Talrolio.SDK.Models {
    public class BulletinCategoryTranslation : SDKModel {
		public BulletinCategoryTranslation() : base() {

		}

		public virtual Guid bulletin_category_translation_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual System.Guid bulletin_category_id {get;set;}
		public virtual System.Guid language_id {get;set;}
		public virtual bool available {get;set;}
		public virtual DateTime? translated_utc {get;set;}
		public virtual string  translated_log {get;set;}
		public virtual string  detected_language {get;set;}
		public virtual string  name {get;set;}
		public string culture {get;set;}
  }
}
