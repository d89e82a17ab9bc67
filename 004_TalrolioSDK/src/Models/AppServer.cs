namespace Talrolio.SDK.Models
{
	using System;

	/// <summary>
	/// domain_names is a single string; this class fixes no list format.
	/// </summary>
	public class AppServer : SDKModel
	{
		/// <summary>
		/// All URL fields are plain strings, and none is checked for form here.
		/// </summary>
		public AppServer() { }

		/// <summary>
		/// Primary key
		/// </summary>
		public virtual System.Guid app_server_id { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public virtual string name { get; set; }

		/// <summary>
		/// API URL
		/// </summary>
		public virtual string api_url { get; set; }

		/// <summary>
		/// Public URL
		/// </summary>
		public virtual string public_url { get; set; }

		/// <summary>
		/// Webhook URL
		/// </summary>
		public virtual string webhook_url { get; set; }

		/// <summary>
		/// CRM URL
		/// </summary>
		public virtual string crm_url { get; set; }

		/// <summary>
		/// Domain names
		/// </summary>
		public virtual string domain_names { get; set; }
	}
}
