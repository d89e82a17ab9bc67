/*
 * Adds an avatar, an intent route and root, parsed header arguments, and a UI token and text to
 * notification types.
 */
namespace Talrolio.SDK.Models
{
	public class NotificationBase : SDKModel
	{
		public AssetInfo avatar { get; set; }
		public virtual string intent_route { get; set; }
		public virtual string intent_root { get; set; }
		public string[] header_args_parsed { get; set; }
		public string ui_token { get; set; }
		public string ui_text { get; set; }
	}
}
