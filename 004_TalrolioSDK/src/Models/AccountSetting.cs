namespace Talrolio.SDK.Models
{
	using System;

	/// <summary>
	/// A name/value pair owned by one account. value is a string, so typed settings are parsed by
	/// the caller.
	/// </summary>
	public class AccountSetting : SDKModel
	{
		public AccountSetting() { }

		/// <summary>
		/// Record ID
		/// </summary>
		public virtual System.Guid account_setting_id { get; set; }

		/// <summary>
		/// Parent object.
		/// </summary>
		public virtual System.Guid account_id { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public virtual string name { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		public virtual string description { get; set; }

		/// <summary>
		/// Value
		/// </summary>
		public virtual string value { get; set; }
	}
}
