/*
 * Extends AssignmentBase with one assignment's identifiers, scheduling values and links to its
 * program, procedure, steps, response and translations. The properties above the one-way marker
 * are virtual, so a subclass can override them; those below it are not.
 */
using System;
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class Assignment : AssignmentBase {
		public Assignment() : base() {

		}

		public virtual Guid assignment_id {get;set;}
		public virtual System.Guid program_id {get;set;}
		public virtual System.Guid procedure_id {get;set;}
		public virtual bool timeless {get;set;}
		public virtual int priority {get;set;}
		public virtual int procedure_offset {get;set;}
		public virtual int day_offset {get;set;}
		public virtual int  day_index {get;set;}
		/// <summary>
		/// Nullable, unlike the int offsets above, so a missing release offset stays distinct from
		/// zero days; being decimal, it can also hold fractional days.
		/// </summary>
		public virtual decimal? release_offset_days {get;set;}
		public virtual DateTime? target_utc {get;set;}
		public virtual DateTime? overdue_utc {get;set;}
		public virtual DateTime? expire_utc {get;set;}
		public virtual string  procedure_name_override {get;set;}
		public virtual int change_sequence {get;set;}
		public virtual int group_number {get;set;}
		public virtual int group_repeat {get;set;}
		public virtual int group_priority {get;set;}
		public virtual DateTimeOffset? target_relative {get;set;}

		//One-way
		public Guid faction_id {get;set;}
		public bool program_active {get;set;}
		public DateTime? program_release_utc {get;set;}
		public Guid? program_discussion_id {get;set;}
		public List<Step> steps {get;set;}
		public AssignmentResponse assignment_response {get;set;}
		public Guid? thread_id {get;set;}
		public EntityTranslation[] translations {get;set;}
   }
}
