/*
 * Groups a form response's answers as a list of FormResponseData. The submit time is kept both as
 * a DateTime and as a string, and response_data is null until set.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class FormResponseBase : SDKModel
	{
		#region Properties

		public List<FormResponseData> response_data { get; set; }
		public DateTime submitted_local { get; set; }
		public string submitted_local_string { get; set; }
		#endregion
	}
}
