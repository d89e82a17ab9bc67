/*
 * Records a response to one assignment by an account and principal, with its completion type,
 * submission, performance and target times, and scheduling values. It extends
 * AssignmentResponseBase, which adds the response data items and display fields.
 */
using System;
namespace Talrolio.SDK.Models {
    public class AssignmentResponse : AssignmentResponseBase {
		public AssignmentResponse() : base() {

		}

		public virtual Guid assignment_response_id {get;set;}
		public virtual System.Guid assignment_id {get;set;}
		public virtual System.Guid account_id {get;set;}
		public virtual System.Guid principal_id {get;set;}
		public virtual CompletionType completion {get;set;}
		public virtual DateTime? submitted_utc {get;set;}
		public virtual DateTime? performed_utc {get;set;}
		public virtual DateTime? target_utc {get;set;}
		public virtual int change_sequence {get;set;}
		public virtual string  calendar_id {get;set;}
		/// <summary>
		/// Nullable here, whereas Assignment.day_offset is a plain int.
		/// </summary>
		public virtual int? day_offset {get;set;}
		public virtual DateTimeOffset? target_relative {get;set;}

    //One-way
    public Guid faction_id { get; set; }

  }
}
