/*
 * Stores a login history record for an account, with an optional hour and the last platform used.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class LoginHistory : LoginHistoryBase
	{
		#region Constructor
		public LoginHistory()
		{

		}
		#endregion

		#region Properties
		public virtual System.Guid history_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.Nullable<System.DateTime> hour_utc { get; set; }
		public virtual string last_login_platform { get; set; }
		/// <summary>
		/// faction_ids keeps the factions as one string, while faction_list holds them as Guids;
		/// nothing here keeps the two in step.
		/// </summary>
		public virtual string faction_ids { get; set; }
		public List<Guid> faction_list { get; set; }

		#endregion
	}
}
