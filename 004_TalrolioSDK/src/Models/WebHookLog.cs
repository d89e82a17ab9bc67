/*
 * Logs one named webhook event with stamp time, nullable faction, account reference, processed
 * flag, payload and error text.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class WebHookLog : SDKModel
	{
		public WebHookLog()
		{
		}

		public virtual Guid web_hook_log_id { get; set; }

		public virtual Guid? faction_id { get; set; }

		public virtual DateTime stamp_utc { get; set; }

		public virtual string event_name { get; set; }

		public virtual string account_reference { get; set; }

		public virtual bool processed { get; set; }

		public virtual string payload { get; set; }

		public virtual string error { get; set; }
	}
}
