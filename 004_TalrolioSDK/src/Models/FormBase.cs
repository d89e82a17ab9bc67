/*
 * Holds a form with its list of sections and the response given to it, plus ui_token, ui_editable
 * and ui_index fields. The sections list and form_response stay null until they are assigned.
 */
using System.Collections.Generic;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class FormBase : SDKModel
	{
		#region Properties
		public string ui_token { get; set; }
		public bool ui_editable { get; set; }
		public int ui_index { get; set; }
		public bool has_exclusion { get; set; }
		public string target_name { get; set; }
		public string exclude_name { get; set; }
		public FormResponse form_response { get; set; }
		public List<FormSection> sections { get; set; }
		public string release_utc_static { get; set; }
		#endregion
	}
}
