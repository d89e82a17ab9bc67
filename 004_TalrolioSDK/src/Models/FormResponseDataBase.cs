/*
 * Adds dash_ labels and an integer priority to SDKModel, so every FormResponseData instance
 * inherits these fields.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class FormResponseDataBase : SDKModel
	{
		#region Constructor
		public FormResponseDataBase()
		{
		}
		#endregion

		#region Properties
		public string dash_target { get; set; }
		public string dash_question { get; set; }
		public string dash_form { get; set; }
		public int dash_priority { get; set; }
		#endregion
	}
}
