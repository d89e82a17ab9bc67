/*
 * Configures one command for a faction: whether it is enabled, its priority, name, icon,
 * description, processor and method names, target kind and optional specific target, tag, UI area
 * and config text.
 */
using System;
namespace Talrolio.SDK.Models {
    public class Command : SDKModel {
		public Command() : base() {

		}

		public virtual Guid command_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual bool command_enabled {get;set;}
		public virtual int priority {get;set;}
		public virtual string  command_name {get;set;}
		public virtual bool member_allowed {get;set;}
		public virtual string  entitlements {get;set;}
		public virtual string  icon_character {get;set;}
		public virtual string  icon_class {get;set;}
		public virtual string  command_description {get;set;}
		public virtual string  command_processor {get;set;}
		public virtual string  command_processor_method {get;set;}
		public virtual CommandTarget command_target {get;set;}
		public virtual bool command_allow_single_target {get;set;}
		public virtual System.Guid? command_target_specific {get;set;}
		public virtual string  command_tag {get;set;}
		public virtual string  ui_area {get;set;}
		/// <summary>
		/// Raw JSON string kept beside the typed manager_types array below; this class does not
		/// convert between the two.
		/// </summary>
		public virtual string  manager_types_json {get;set;}
		public ManagerType[] manager_types {get;set;}
		public virtual string  command_config {get;set;}
   }
}
