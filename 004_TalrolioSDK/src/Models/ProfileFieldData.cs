/*
 * Holds one profile's value for one profile field, linked to both by Guid. The value is kept as
 * raw and display text and as a nullable bool, date or number.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class ProfileFieldData : SDKModel
	{
		#region Constructor
		public ProfileFieldData()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid profile_field_data_id { get; set; }
		public virtual System.Guid profile_field_id { get; set; }
		public virtual System.Guid profile_id { get; set; }
		public virtual string data_raw { get; set; }
		public virtual string data_display { get; set; }
		public virtual System.Nullable<bool> data_bool { get; set; }
		public virtual System.Nullable<System.DateTime> data_date { get; set; }
		public virtual System.Nullable<decimal> data_number { get; set; }

		/// <summary>
		/// The plain fields below sit beside the value and add field details, plus faction_id and
		/// account_id, the latter of which PrincipalFieldData lacks.
		/// </summary>
		public string name { get; set; }
		public string description { get; set; }
		public FieldType field_type { get; set; }
		public int priority { get; set; }
		public bool staff { get; set; }
		public bool required { get; set; }
		public Guid faction_id { get; set; }
		public Guid account_id { get; set; }
		public PublicityLevel publicity_level { get; set; }
		#endregion
	}
}
