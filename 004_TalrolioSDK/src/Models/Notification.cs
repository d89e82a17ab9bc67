/*
 * Describes a notification in a faction. It holds scheduling and expiry times, an intent with its
 * identifier and argument, target data, transport results, and a header built from a format string
 * and its arguments.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Notification : NotificationBase
	{
		#region Constructor
		public Notification()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid notification_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual bool should_send { get; set; }
		public virtual bool sent { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		/// <summary>
		/// send_after_utc and expire_after_utc are non-nullable, so a new instance holds
		/// DateTime.MinValue for both until they are set.
		/// </summary>
		public virtual System.DateTime send_after_utc { get; set; }
		public virtual System.DateTime expire_after_utc { get; set; }
		public virtual NotificationIntent intent { get; set; }
		public virtual System.Guid intent_identifier { get; set; }
		public virtual string intent_argument { get; set; }
		public virtual string target_tags { get; set; }
		public virtual int target_count { get; set; }
		/// <summary>
		/// transport_utc is nullable and stays null until a transport time is assigned.
		/// </summary>
		public virtual System.Nullable<System.DateTime> transport_utc { get; set; }
		public virtual string transport_log { get; set; }
		public virtual bool visible { get; set; }
		public virtual string header_format { get; set; }
		public virtual string header_args { get; set; }
		public virtual string body { get; set; }
		/// <summary>
		/// target_list is a Guid array held apart from the target_tags string and the target_count
		/// number; nothing here keeps them consistent.
		/// </summary>
		public Guid[] target_list { get; set; }

		#endregion
	}
}
