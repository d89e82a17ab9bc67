/*
 * Abstract base that adds ui_token and ui_text strings; only a subclass such as PinCategory can be
 * created.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public abstract class PinCategoryBase : SDKModel
	{

		#region Constructor
		protected PinCategoryBase()
		{

		}
		#endregion

		#region Properties
		public string ui_token { get; set; }
		public string ui_text { get; set; }
		#endregion
	}
}
