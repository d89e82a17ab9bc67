/*
 * Abstract base that holds the pinned Bulletin, Form and FeedItem objects and ui_ display fields,
 * including whether the pin can be moved.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public abstract class PinBase : SDKModel
	{
		#region Constructor
		protected PinBase()
		{

		}
		#endregion

		#region Properties
		public Bulletin bulletin { get; set; }
		public Form form { get; set; }
		public FeedItem feeditem { get; set; }
		
		public string ui_token { get; set; }
		public string ui_text { get; set; }
		public bool ui_pin_moveable { get; set; }
		#endregion
	}
}
