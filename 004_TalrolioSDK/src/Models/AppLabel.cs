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
	public class AppLabel : AppLabelBase
	{
		/// <summary>
		/// This full record adds push_hub and push_connection. AppLabelPublic carries only name,
		/// display_name, demo_faction_id and naming on top of the shared base.
		/// </summary>
		public AppLabel() { }

		/// <summary>
		/// The primary key, which AppLabelPublic does not carry.
		/// </summary>
		public virtual System.Guid app_label_id { get; set; }

		/// <summary>
		/// Demo faction (shared content)
		/// </summary>
		public virtual System.Nullable<Guid> demo_faction_id { get; set; }

		/// <summary>
		/// Label name
		/// </summary>
		public virtual string name { get; set; }

		/// <summary>
		/// UI: The display name for the label
		/// </summary>
		public virtual string display_name { get; set; }

		/// <summary>
		/// Android package name
		/// </summary>
		public virtual string android_package { get; set; }

		/// <summary>
		/// iOS package name
		/// </summary>
		public virtual string ios_identifier { get; set; }

		/// <summary>
		/// SAS content hub
		/// </summary>
		public virtual string push_hub { get; set; }

		/// <summary>
		/// SAS connection string
		/// </summary>
		public virtual string push_connection { get; set; }
	}
}
