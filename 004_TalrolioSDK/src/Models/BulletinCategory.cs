/*
 * One bulletin category in a faction, with a name, an optional stack tab, a priority and
 * translations; Bulletin carries a bulletin_category_id of the same type.
 */
using System;
namespace Talrolio.SDK.Models {
    public class BulletinCategory : BulletinCategoryBase {
		public BulletinCategory() : base() {

		}

		public virtual Guid bulletin_category_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual string  name {get;set;}
		public virtual int? stack_tab {get;set;}
		public virtual int priority {get;set;}
		public EntityTranslation[] translations {get;set;}
  }
}
