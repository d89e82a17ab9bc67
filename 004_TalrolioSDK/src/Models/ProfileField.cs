/*
 * Defines a field that profiles can fill in within a faction. It is typed by FieldType and has a
 * publicity level, required and staff_only flags, a priority and a payload. The value lives in
 * ProfileFieldData, reached through the inherited field_data property.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class ProfileField : ProfileFieldBase
	{
		#region Constructor
		public ProfileField()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid profile_field_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual FieldType field_type { get; set; }
		public virtual PublicityLevel publicity_level { get; set; }
		
		public virtual bool required { get; set; }
		public virtual bool staff_only { get; set; }
		public virtual int priority { get; set; }
		public virtual string payload { get; set; }
		#endregion
	}
}
