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
	public class AppLabelSetting : SDKModel
	{
		/// <summary>
		/// The encrypted flag marks the setting as encrypted. Nothing in this class decrypts
		/// value_encrypted or keeps it in step with value.
		/// </summary>
		public AppLabelSetting() { }

		/// <summary>
		/// App Label setting
		/// </summary>
		public virtual System.Guid app_label_setting_id { get; set; }

		/// <summary>
		/// App label setting record
		/// </summary>
		public virtual System.Guid app_label_id { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public virtual string name { get; set; }

		/// <summary>
		/// Value
		/// </summary>
		public virtual string value { get; set; }

		/// <summary>
		/// Encrypted value
		/// </summary>
		public virtual string value_encrypted { get; set; }

		/// <summary>
		/// True for encrypted setting
		/// </summary>
		public virtual bool encrypted { get; set; }
	}
}
