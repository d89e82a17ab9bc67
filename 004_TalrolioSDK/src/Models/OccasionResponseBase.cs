/*
 * Adds the claimed and removed items, the responding account and a primary flag to a response.
 * Both lists are null until assigned.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class OccasionResponseBase : SDKModel
	{
		#region Constructor
		public OccasionResponseBase()
		{
		}
		#endregion

		#region Properties
		public List<OccasionItem> claimed_items { get; set; }
		public AccountSimple account { get; set; }		
		public bool is_primary_response { get; set; }
		public List<OccasionItem> removed_claims { get; set; }
		#endregion
	}
}
