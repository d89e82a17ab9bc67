/*
 * Pins a bulletin, form or feed item into a pin category. Each target is kept as a nullable Guid
 * next to the object fields inherited from PinBase.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Pin : PinBase
	{
		#region Constructor
		public Pin()
		{

		}
		#endregion

		#region Properties
		public virtual System.Guid pin_id { get; set; }
		public virtual System.Guid pin_category_id { get; set; }
		public virtual System.Nullable<System.Guid> bulletin_id { get; set; }
		public virtual System.Nullable<System.Guid> form_id { get; set; }
		public virtual System.Nullable<System.Guid> feed_item_id { get; set; }
		public virtual System.DateTime added_utc { get; set; }

		/// <summary>
		/// sort_title and faction_id are plain properties, not virtual.
		/// </summary>
		public string sort_title { get; set; }
		public System.Guid faction_id { get; set; }

		#endregion
	}
}
