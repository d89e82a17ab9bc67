/*
 * Describes a project in a faction with an optional principal, a name, a description, a
 * ProjectStatus and an integer progress that nothing here bounds to any range.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Project : ProjectBase
	{
		#region Constructor
		public Project()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid project_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Nullable<System.Guid> principal_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual ProjectStatus status { get; set; }
		public virtual int progress { get; set; }
		#endregion
	}
}
