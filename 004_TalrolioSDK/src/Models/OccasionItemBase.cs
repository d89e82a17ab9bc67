/*
 * Adds the OccasionResponse held in response_claim, a self_claim flag, and ui_ display text to an
 * item.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class OccasionItemBase : SDKModel
	{
		#region Constructor
		public OccasionItemBase()
		{
		}
		#endregion

		#region Properties
		public OccasionResponse response_claim { get; set; }
		public bool self_claim { get; set; }
		public string ui_token { get; set; }
		public string ui_text { get; set; }
		#endregion
	}
}
