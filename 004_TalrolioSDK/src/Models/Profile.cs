/*
 * Links an account to a faction through a profile Guid; ProfileBase adds no members of its own.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class Profile : ProfileBase
	{
		#region Constructor
		public Profile()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid profile_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		#endregion
	}
}
