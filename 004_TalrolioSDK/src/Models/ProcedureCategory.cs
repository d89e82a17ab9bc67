/*
 * Names a procedure category within a faction, keyed by its own Guid; it derives directly from
 * SDKModel.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class ProcedureCategory : SDKModel
	{
		#region Constructor
		public ProcedureCategory()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid procedure_category_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string name { get; set; }
		#endregion
	}
}
