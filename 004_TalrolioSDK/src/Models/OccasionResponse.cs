/*
 * Records one account's response to an occasion: the AttendingType answer, its time, the counts, a
 * note, a calendar id and delegate data. It derives from OccasionResponseBase, whose claimed_items
 * are OccasionItem objects. Those items point back to an OccasionResponse, so object graphs here
 * can loop.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class OccasionResponse : OccasionResponseBase
	{
		#region Constructor
		public OccasionResponse()
		{
		}
		#endregion

		#region Properties
		public virtual System.Guid occasion_response_id { get; set; }
		public virtual System.Guid occasion_id { get; set; }
		public virtual System.Guid account_id { get; set; }
		public virtual System.Nullable<System.Guid> form_id { get; set; }
		/// <summary>
		/// A nullable link to another response; null means none is set.
		/// </summary>
		public virtual System.Nullable<System.Guid> occasion_response_id_merged { get; set; }
		public virtual AttendingType response { get; set; }
		public virtual System.DateTime response_utc { get; set; }
		public virtual int change_sequence { get; set; }
		public virtual int attending_count { get; set; }
		public virtual int tentative_count { get; set; }
		public virtual int declined_count { get; set; }
		public virtual string calendar_id { get; set; }
		public virtual string response_note { get; set; }
		/// <summary>
		/// delegate_data is a string, while delegate_list below holds DelegateInfo objects; nothing
		/// here converts between them.
		/// </summary>
		public virtual string delegate_data { get; set; }
		public virtual bool downloaded { get; set; }
		
		#endregion

		#region Extra Properties

		public string account_name {get;set;}
		public string occasion_name { get; set; }
		/// <summary>
		/// The extra properties are plain, not virtual, and include a sequence_invalid flag beside
		/// change_sequence.
		/// </summary>
		public bool sequence_invalid { get; set; }
		public System.Guid faction_id { get; set; }
		public List<DelegateInfo> delegate_list { get; set; }
		public EntityTranslation[] translations { get; set; }
		#endregion
	}
}
