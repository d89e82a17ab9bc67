namespace Talrolio.SDK.Models
{
	using System;

	/// <summary>
	/// notified and dismissed are separate flags, so an alert can be dismissed without ever being
	/// notified. The cta_ strings are free text whose meaning the client decides; nothing here
	/// checks them.
	/// </summary>
	public class Alert : SDKModel
	{
		public Alert() { }

		/// <summary>
		/// Alert record identifier.
		/// </summary>
		public virtual System.Guid alert_id { get; set; }

		/// <summary>
		/// The customer this alert pertains to.
		/// </summary>
		public virtual System.Guid faction_id { get; set; }

		/// <summary>
		/// True if the account has been notified.
		/// </summary>
		public virtual bool notified { get; set; }

		/// <summary>
		/// True if this alert should no longer been viewed. A dismissed alert is not deleted, but should not appear on any listing.
		/// </summary>
		public virtual bool dismissed { get; set; }

		/// <summary>
		/// The alert level. Used for highlighting alert contents in a client.
		/// </summary>
		public virtual AlertLevel level { get; set; }

		/// <summary>
		/// If set, the date this alert was dismissed.
		/// </summary>
		public virtual System.Nullable<DateTime> dismissed_utc { get; set; }

		/// <summary>
		/// Creation date of this alert.
		/// </summary>
		public virtual DateTime stamp_utc { get; set; }

		/// <summary>
		/// Title for this alert, can be brief or long. 
		/// </summary>
		public virtual string title { get; set; }

		/// <summary>
		/// Message content to display in this alert.
		/// </summary>
		public virtual string message { get; set; }

		/// <summary>
		/// Text to display for an optional call-to-action button.
		/// </summary>
		public virtual string cta_title { get; set; }

		/// <summary>
		/// Target client route or URL for an call-to-action button. Client route prepends '#' to buttons that are intended
		/// for internal routing.
		/// </summary>
		public virtual string cta_target { get; set; }

		/// <summary>
		/// Additional client defined routing string 1.
		/// </summary>
		public virtual string cta_argument1 { get; set; }

		/// <summary>
		/// Additional client defined routing string 2.
		/// </summary>
		public virtual string cta_argument2 { get; set; }

		/// <summary>
		/// If attached to this response, shows the translations of the strings in supported languages.
		/// </summary>
		public EntityTranslation[] translations { get; set; }
	}
}
