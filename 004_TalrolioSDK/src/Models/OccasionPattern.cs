/*
 * Describes how an occasion repeats. It holds a recurrence kind, a recur_every count, and an
 * optional weekday, month day or month ordinal, along with a weekdays array. The pattern is
 * bounded by a begin time and by an optional end time or iteration count.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class OccasionPattern : SDKModel
	{
		public virtual System.Guid occasion_pattern_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid occasion_id_root { get; set; }
		public virtual System.Nullable<int> pattern_end_iterations { get; set; }
		public virtual OccasionRecurrence recurrence { get; set; }
		public virtual System.Nullable<OccasionWeekday> weekday { get; set; }
		public virtual int recur_every { get; set; }
		public virtual System.Nullable<int> month_day { get; set; }
		public virtual System.Nullable<OccasionMonthOrdinal> month_ordinal { get; set; }
		/// <summary>
		/// These times are DateTimeOffset values, so each one keeps its own offset from UTC.
		/// </summary>
		public virtual System.DateTimeOffset pattern_begin_relative { get; set; }
		public virtual System.Nullable<System.DateTimeOffset> pattern_end_relative { get; set; }
		public virtual System.DateTimeOffset start_time { get; set; }
		public virtual System.DateTimeOffset end_time { get; set; }
		public OccasionWeekday[] weekdays { get; set; }
	}
}
