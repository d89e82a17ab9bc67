/*
 * Members shared by AppLabel and AppLabelPublic, which both derive from this class.
 */
#pragma warning disable CS0108, CS1573, CS1591

using System.Collections.Generic;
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
	// Generated from: AppLabelEndpoints.cs
	public class AppLabelBase : SDKModel
	{
		public string asset_name { get; set; }

		/// <summary>
		/// Maps each setting name to its value. A dictionary cannot hold two entries with the same
		/// name.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> settings { get; set; }
	}
}
