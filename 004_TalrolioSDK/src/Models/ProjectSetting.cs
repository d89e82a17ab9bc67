/*
 * Stores one named setting of a project as a string value with a description, keyed by its own
 * Guid and the project's Guid.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class ProjectSetting : SDKModel
	{
		#region Constructor
		public ProjectSetting()
		{

		}
		#endregion

		#region Properties
		public virtual System.Guid project_setting_id { get; set; }
		public virtual System.Guid project_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual string value { get; set; }
		#endregion
	}
}
