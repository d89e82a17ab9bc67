#pragma warning disable CS0108, CS1573, CS1591

using System;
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
	// Generated from: Announcement.cs
	public class Announcement : AnnouncementBase
	{
		/// <summary>
		/// Each nullable targeting ID narrows delivery when set and is left unset by staying null.
		/// expire_utc is not nullable, so an unset value is DateTime.MinValue. The filter strings
		/// and their list forms are not kept in step here.
		/// </summary>
		public Announcement() { }

		/// <summary>
		/// Announcement ID
		/// </summary>
		public virtual System.Guid announcement_id { get; set; }

		/// <summary>
		/// The account that created it
		/// </summary>
		public virtual System.Guid account_id { get; set; }

		/// <summary>
		/// If set, this announcement will be limited to devices belonging to this faction
		/// </summary>
		public virtual System.Nullable<Guid> faction_id { get; set; }

		/// <summary>
		/// If set, this announcement will be limited to devices belonging to this group
		/// </summary>
		public virtual System.Nullable<Guid> group_id { get; set; }

		/// <summary>
		/// If set, this announcement will be limited to users of this term
		/// </summary>
		public virtual System.Nullable<Guid> term_id { get; set; }

		/// <summary>
		/// Ignored groups
		/// </summary>
		public virtual System.Nullable<Guid> group_id_ignore { get; set; }

		/// <summary>
		/// If present, and CtaAction is OccasionDetail, this is the occasion this CTA should reference
		/// </summary>
		public virtual System.Nullable<Guid> cta_occasion_id { get; set; }

		/// <summary>
		/// If present, and CtaAction is MessageDetail, this is the bulletin the message exists on
		/// </summary>
		public virtual System.Nullable<Guid> cta_bulletin_id { get; set; }

		/// <summary>
		/// Creation date
		/// </summary>
		public virtual System.DateTime stamp_utc { get; set; }

		/// <summary>
		/// Expiration date of this message
		/// </summary>
		public virtual System.DateTime expire_utc { get; set; }

		/// <summary>
		/// Announcement should be triggered after this date.
		/// </summary>
		public virtual System.Nullable<DateTime> should_push_after_utc { get; set; }

		/// <summary>
		/// Flag indicating whether or not this announcement should be displayed as a modal
		/// </summary>
		public virtual AnnouncementLayout layout { get; set; }

		/// <summary>
		/// Type 
		/// </summary>
		public virtual System.Nullable<AnnouncementAction> cta_action { get; set; }

		/// <summary>
		/// Call to action. Occasion: {link}, Internal: {target_route}
		/// </summary>
		public virtual string cta_text { get; set; }

		/// <summary>
		/// Call to action,, Web
		/// </summary>
		public virtual string cta_url { get; set; }

		/// <summary>
		/// Call to action, Web (iOS)
		/// </summary>
		public virtual string cta_url_ios { get; set; }

		/// <summary>
		/// The Android counterpart of cta_url_ios; cta_url is the general web target.
		/// </summary>
		public virtual string cta_url_droid { get; set; }

		/// <summary>
		/// Body Of The Announcement
		/// </summary>
		public virtual string body { get; set; }

		/// <summary>
		/// Announcement delivery filter device_type only for now
		/// </summary>
		public virtual string platform_filter { get; set; }

		/// <summary>
		/// Announcement delivery filter app version
		/// </summary>
		public virtual string version_filter { get; set; }

		/// <summary>
		/// List representation of the app version filter
		/// </summary>
		public List<string> version_list { get; set; }

		/// <summary>
		/// List representation of the platform_filter
		/// </summary>
		public List<string> platform_list { get; set; }
	}
}
