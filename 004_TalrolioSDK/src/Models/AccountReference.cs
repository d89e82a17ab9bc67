/*
 * Data model for a reference to an account. It holds the account id, display name, handle and
 * email, and has no methods of its own.
 */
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
	public class AccountReference : AccountBase
	{
		public System.Guid account_id { get; set; }

		public string display_name { get; set; }

		public string handle { get; set; }

		public string email { get; set; }
	}
}
