/*
 * Records one webhook event with its optional selection and signal ids, the signal path and stamp
 * time. It tracks sending through sent_utc, an attempt counter, a should_send flag and
 * next_attempt_utc. String fields hold the payload, attempt and response logs, and the actual
 * payload and URL. Both nullable times stay null until set.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class WebHookEvent : SDKModel
	{
		public WebHookEvent()
		{
		}

		public virtual Guid webhook_event_id { get; set; }

		public virtual Guid? webhook_selection_id { get; set; }

		public virtual Guid? signal_id { get; set; }

		public virtual string signal_path { get; set; }

		public virtual DateTime stamp_utc { get; set; }

		public virtual DateTime? sent_utc { get; set; }

		public virtual int attempts { get; set; }

		public virtual bool should_send { get; set; }

		public virtual DateTime? next_attempt_utc { get; set; }

		public virtual string payload { get; set; }

		public virtual string attempt_log { get; set; }

		public virtual string response_log { get; set; }

		public virtual string actual_payload { get; set; }

		public virtual string actual_url { get; set; }
	}
}
