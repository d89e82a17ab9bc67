/*
 * Describes one claimable item of an occasion. It holds the Guid of the claiming response and
 * plain fields for who claimed the item and when.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class OccasionItem : OccasionItemBase
	{
		#region Constructor
		public OccasionItem()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid occasion_item_id { get; set; }
		public virtual System.Guid occasion_id { get; set; }
		/// <summary>
		/// Null here, in claimed_utc and in claimed_by_account_id means no value has been set; all
		/// three are nullable.
		/// </summary>
		public virtual System.Nullable<System.Guid> claim_occasion_response_id { get; set; }
		public virtual string name { get; set; }
		public System.Nullable<System.DateTime> claimed_utc { get; set; }
		public string claimed_by { get; set; }
		public System.Nullable<System.Guid> claimed_by_account_id { get; set; }
		public System.Guid faction_id { get; set; }
		public EntityTranslation[] translations { get; set; }
		#endregion
	}
}
