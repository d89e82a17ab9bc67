#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Linq;
using System.Net.Http;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Models
{
	// Generated from: Clients.cs
	public class AccountAuthor : AccountBase
	{
		public System.Guid account_id { get; set; }

		public string display_name { get; set; }

		public string handle { get; set; }

		/// <summary>
		/// Handle to be rendered on the client. 
		/// </summary>
		public string GetHandle()
		{
			// An empty handle falls back to display_name, which may itself be null.
			if (String.IsNullOrEmpty(handle))
				return display_name;
			else
				return handle;
		}

		/// <summary>
		/// Full handle to display on a profile.
		/// </summary>
		public string GetFullHandle()
		{
			// With a handle this returns both names. For example, "Team Lead" with handle "lead"
			// gives "Team Lead (@lead)".
			if (String.IsNullOrEmpty(handle))
				return display_name;
			else
				return $"{display_name} (@{handle})";
		}
	}
}
