/*
 * Names a pin category in a faction, with a description and a name_sorted flag; the ui_ fields
 * come from PinCategoryBase.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class PinCategory : PinCategoryBase
	{
		#region Constructor
		public PinCategory()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid pin_category_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual bool name_sorted { get; set; }
		#endregion
	}
}
