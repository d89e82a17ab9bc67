/*
 * Names one language by Guid, with a display name and a culture string; all three properties are
 * virtual.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Language : SDKModel
	{
		#region Constructor
		public Language()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid language_id { get; set; }
		public virtual string name { get; set; }
		public virtual string culture { get; set; }
		#endregion
	}
}
