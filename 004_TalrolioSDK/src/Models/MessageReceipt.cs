/*
 * Records a receipt of a message for an account. viewed_utc stays null until a view time is set,
 * and faction_id is a plain, non-virtual property.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class MessageReceipt : SDKModel
	{
		#region Constructor
		public MessageReceipt()
		{

		}
		#endregion

		#region Properties
		public virtual System.Guid message_receipt_id { get; set; }
		public virtual System.Guid message_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.Nullable<System.DateTime> viewed_utc { get; set; }
		public System.Guid faction_id { get; set; }

		#endregion
	}
}
