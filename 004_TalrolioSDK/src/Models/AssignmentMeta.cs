/*
 * Stores one value recorded against a step meta item for an assignment, with nullable typed slots
 * for boolean, date and number, plus raw and display strings and translations.
 */
using System;
namespace Talrolio.SDK.Models {
    public class AssignmentMeta : SDKModel {
		public AssignmentMeta() : base() {

		}

		public virtual Guid assignment_meta_id {get;set;}
		public virtual System.Guid assignment_id {get;set;}
		public virtual System.Guid step_meta_id {get;set;}
		public virtual bool? request_bool {get;set;}
		public virtual DateTime? request_date {get;set;}
		public virtual decimal? request_number {get;set;}
		public virtual string  request_raw {get;set;}
		public virtual string  request_display {get;set;}
		public EntityTranslation[] translations {get;set;}
   }
}
