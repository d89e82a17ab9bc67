/*
 * Links an account to a faction, with subscription identifier strings, an occasion token and a
 * test mode flag.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class FactionAccount : SDKModel
	{
		public virtual System.Guid faction_account_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		/// <summary>
		/// Marked obsolete, so any use draws a compiler warning; its message says the value is the
		/// subscription system's identifier.
		/// </summary>
		[System.Obsolete("Not a subscription, the subscription systems identifier")]
		public virtual string subscription_identifier { get; set; }
		[System.Obsolete("Not a subscription, the subscription systems identifier")]
		public virtual string related_sub_identifiers { get; set; }
		public virtual string occasion_token { get; set; }
		public virtual bool subscription_test_mode { get; set; }
	}
}
