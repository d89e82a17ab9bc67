/*
 * A translated title, summary and payload for one bulletin in one language, with availability,
 * translation time, log and detected language. It extends BulletinTranslationBase for a list of
 * sections; culture and category_name are the only non-virtual properties.
 */
using System;
namespace Talrolio.SDK.Models {
    public class BulletinTranslation : BulletinTranslationBase {
		public BulletinTranslation() : base() {

		}

		public virtual Guid bulletin_translation_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual System.Guid bulletin_id {get;set;}
		public virtual System.Guid language_id {get;set;}
		public virtual bool available {get;set;}
		public virtual DateTime? translated_utc {get;set;}
		public virtual string  translated_log {get;set;}
		public virtual string  detected_language {get;set;}
		public virtual string  title {get;set;}
		public virtual string  summary {get;set;}
		public virtual string  payload {get;set;}
		public string culture {get;set;}
		public string category_name {get;set;}
  }
}
