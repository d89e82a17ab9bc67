/*
 * Describes a webhook consumer. It holds a name, a nullable faction id, production key, secret,
 * URL and misc strings, custom processor and header strings, and an enabled flag. verified_utc
 * stays null until set.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class WebHookConsumer : SDKModel
	{
		public WebHookConsumer()
		{
		}

		public virtual Guid webhook_consumer_id { get; set; }

		public virtual Guid? faction_id { get; set; }

		public virtual string consumer_name { get; set; }

		public virtual string prod_key { get; set; }

		public virtual string prod_secret { get; set; }

		public virtual string prod_url { get; set; }

		public virtual string prod_misc { get; set; }

		public virtual DateTime? verified_utc { get; set; }

		public virtual string custom_processor { get; set; }

		public virtual string custom_headers { get; set; }

		public virtual string misc_string { get; set; }

		/// <summary>
		/// Both misc booleans are nullable, so null stays distinct from false.
		/// </summary>
		public virtual bool? misc_bool1 { get; set; }

		public virtual bool? misc_bool2 { get; set; }

		public virtual bool enabled { get; set; }
	}
}
