/*
 * A narrower view of an app label than AppLabel. It carries the name, display name and demo
 * faction, plus a naming object, but no package identifiers or push hub settings.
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
	// Generated from: AppLabelEndpoints.cs
	public class AppLabelPublic : AppLabelBase
	{
		/// <summary>
		/// Label name
		/// </summary>
		public virtual string name { get; set; }

		/// <summary>
		/// Display name
		/// </summary>
		public virtual string display_name { get; set; }

		/// <summary>
		/// Nullable, so a label may have no demo faction.
		/// </summary>
		public System.Nullable<Guid> demo_faction_id { get; set; }

		public Naming naming { get; set; }
	}
}
