/*
 * Carries one answer to one form question. It links to its response and question by Guid and
 * stores the value in several typed slots beside the raw and display text.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class FormResponseData : FormResponseDataBase 
	{
		#region Constructor
		public FormResponseData()
		{
		}
		#endregion

		#region Properties

		public virtual System.Guid form_data_id { get; set; }
		public virtual System.Guid form_response_id { get; set; }
		public virtual System.Guid form_question_id { get; set; }
		/// <summary>
		/// The nullable Guid and value slots are null when unset, while the non-nullable Guid ids
		/// default to Guid.Empty on a new instance.
		/// </summary>
		public virtual System.Nullable<System.Guid> asset_id { get; set; }
		public virtual string response_display { get; set; }
		public virtual System.Nullable<bool> response_bool { get; set; }
		public virtual System.Nullable<System.DateTime> response_date { get; set; }
		public virtual System.Nullable<decimal> response_number { get; set; }
		public virtual string response_raw { get; set; }
		public EntityTranslation[] translations { get; set; }
		#endregion
	}
}
