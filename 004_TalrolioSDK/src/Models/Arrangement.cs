#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Linq;
using System.Net.Http;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Models
{
	// Generated from: Models.cs
	public class Arrangement : SDKModel
	{
		/// <summary>
		/// Both plan IDs are nullable, so an arrangement may have an offer plan, an actual plan,
		/// both or neither.
		/// </summary>
		public Arrangement() { }

		/// <summary>
		/// Primary key.
		/// </summary>
		public virtual System.Guid arrangement_id { get; set; }

		/// <summary>
		/// Faction
		/// </summary>
		public virtual System.Guid faction_id { get; set; }

		/// <summary>
		/// Offer plan of record, may be linked to the actual plan of record.
		/// </summary>
		public virtual System.Nullable<System.Guid> plan_id_offer { get; set; }

		/// <summary>
		/// Actual plan of record.
		/// </summary>
		public virtual System.Nullable<System.Guid> plan_id_actual { get; set; }

		/// <summary>
		/// Primary AgentSeat bound to this account.
		/// </summary>
		public virtual System.Nullable<System.Guid> principal_id { get; set; }

		/// <summary>
		/// Original source AgentSeat of this subscription.
		/// </summary>
		public virtual System.Nullable<System.Guid> seat_id_source { get; set; }

		/// <summary>
		/// State of the arrangement.
		/// </summary>
		public virtual ArrangementStatus arrangement_status { get; set; }

		/// <summary>
		/// Identifier of a subscription.
		/// </summary>
		public virtual string subscription_identifier { get; set; }

		/// <summary>
		/// A free string; no set of values is fixed in this class.
		/// </summary>
		public virtual string subscription_system { get; set; }

		/// <summary>
		/// True if subscription is a test.
		/// </summary>
		public virtual bool subscription_test_mode { get; set; }

		/// <summary>
		/// Last subscription timestamp.
		/// </summary>
		public virtual System.Nullable<System.DateTime> subscription_sync_stamp { get; set; }

		/// <summary>
		/// Arbitrary message from offer process.
		/// </summary>
		public virtual string offer_message { get; set; }

		/// <summary>
		/// Offer expiration.
		/// </summary>
		public virtual System.Nullable<System.DateTime> offer_expire_utc { get; set; }

		/// <summary>
		/// These dates are nullable, and null means the event or limit is not set.
		/// </summary>
		public virtual System.Nullable<System.DateTime> offer_accepted_utc { get; set; }

		/// <summary>
		/// next_invoice_amount is only meaningful with next_invoice_currency. For example, 12.50
		/// without a currency cannot be shown correctly.
		/// </summary>
		public virtual System.Nullable<System.DateTime> next_invoice_date { get; set; }

		public virtual System.Nullable<System.DateTime> access_until_utc { get; set; }

		public virtual System.Nullable<System.DateTime> access_enforced_utc { get; set; }

		/// <summary>
		/// Pending invoice amount.
		/// </summary>
		public virtual System.Nullable<decimal> next_invoice_amount { get; set; }

		/// <summary>
		/// Currency for the pending invoice amount.
		/// </summary>
		public virtual string next_invoice_currency { get; set; }

		/// <summary>
		/// Assorted data from expectation expression.
		/// </summary>
		public virtual string seat_types_json { get; set; }

		/// <summary>
		/// Last known provider subscription state.
		/// </summary>
		public virtual string last_subscription_json { get; set; }

		/// <summary>
		/// Expected arrangement of SeatTypes might take on
		/// </summary>
		public SeatType[] ExpectedSeatTypes { get; set; }

		/// <summary>
		/// Collection of ids from the term array
		/// </summary>
		public System.Guid[] term_ids { get; set; }

		/// <summary>
		/// Nullable like plan_id_offer and plan_id_actual. No rule in this class sets it from them.
		/// </summary>
		public System.Nullable<Guid> plan_id_either { get; set; }

		/// <summary>
		/// Plan of record name
		/// </summary>
		public String plan_name { get; set; }

		/// <summary>
		/// The principal account's display name.
		/// </summary>
		public string principal_display_name { get; set; }
	}
}
