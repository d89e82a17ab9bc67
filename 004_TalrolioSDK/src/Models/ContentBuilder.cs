/*
 * Configures one content builder for a faction, with an enabled flag, priority, target kind,
 * display name, icon, description, and separate builder_config and builder_item_config strings.
 */
using System;
namespace Talrolio.SDK.Models {
    public class ContentBuilder : SDKModel {
		public ContentBuilder() : base() {

		}

		public virtual Guid content_builder_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual bool builder_enabled {get;set;}
		public virtual int priority {get;set;}
		public virtual BuilderTarget builder_target {get;set;}
		public virtual string  builder_name {get;set;}
		public virtual string  icon_character {get;set;}
		public virtual string  icon_class {get;set;}
		public virtual string  builder_description {get;set;}
		public virtual string  builder_config {get;set;}
		public virtual string  builder_item_config {get;set;}
   }
}
