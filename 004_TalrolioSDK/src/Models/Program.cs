/*
 * Describes a program in a faction, made by a creator account. It has scope, interaction mode and
 * execution settings, optional links to a principal, account, member, group, term, discussion and
 * thread, and release and expiry times. The nullable links and times are null until set, while the
 * non-nullable Guids start as Guid.Empty.
 */
using System;
using Newtonsoft.Json;
using Suzy.SDK;
using RestSharp;

namespace Talrolio.SDK.Models
{
	public class Program : ProgramBase
	{
		#region Constructor
		public Program() {
		}
		#endregion

		#region Properties
		public virtual System.Guid program_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid account_id_creator { get; set; }
		public virtual string title { get; set; }
		public virtual bool draft { get; set; }
		public virtual bool enabled { get; set; }
		public virtual ProgramScope scope { get; set; }
		public virtual InteractionMode interaction_mode { get; set; }
		public virtual ProgramExecution execution { get; set; }
		public virtual System.Nullable<System.Guid> principal_id { get; set; }
		public virtual System.Nullable<System.Guid> account_id { get; set; }
		public virtual System.Nullable<System.Guid> member_id { get; set; }
		public virtual System.Nullable<System.Guid> group_id { get; set; }
		public virtual System.Nullable<System.Guid> group_id_ignore { get; set; }
		public virtual System.Nullable<System.Guid> term_id { get; set; }
		public virtual System.Nullable<System.Guid> program_discussion_id { get; set; }
		public virtual System.Nullable<System.Guid> thread_id { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		/// <summary>
		/// release_utc and expire_utc are nullable DateTime values, while execution_start and
		/// release_timezone below are nullable DateTimeOffset values and release_utc_timezone is a
		/// string.
		/// </summary>
		public virtual System.Nullable<System.DateTime> release_utc { get; set; }
		public virtual System.Nullable<System.DateTime> expire_utc { get; set; }
		public virtual string release_utc_timezone { get; set; }
		public virtual string description { get; set; }
		public virtual string designer_payload { get; set; }
		public virtual string payload { get; set; }
		public virtual System.Nullable<System.DateTimeOffset> execution_start { get; set; }
		public virtual System.Nullable<System.DateTimeOffset> release_timezone { get; set; }
		/// <summary>
		/// remark_total, discussion_name and translations are plain properties, not virtual like
		/// those above.
		/// </summary>
		public int remark_total { get; set; }

		public string discussion_name { get; set; }
		public EntityTranslation[] translations { get; set; }
		#endregion
	}
}
