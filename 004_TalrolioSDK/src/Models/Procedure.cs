/*
 * Describes a procedure in a faction and category, with name, description and instruction text,
 * name_editable and adhoc flags, and a plain procedure_category_name string beside the category
 * Guid.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Procedure : ProcedureBase
	{
		#region Constructor
		public Procedure()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid procedure_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid procedure_category_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual string instruction { get; set; }
		public virtual bool name_editable { get; set; }
		public virtual bool adhoc { get; set; }

		public string procedure_category_name { get; set; }
		#endregion
	}
}
