/*
 * Adds visibility and removal flags, an avatar and a conversation to channel member types.
 */
namespace Talrolio.SDK.Models
{
	public class ChannelMemberBase : SDKModel
	{
		public virtual bool hidden { get; set; }
		public virtual bool prevent_remove { get; set; }
		public AssetInfo account_avatar { get; set; }
		public Conversation conversation { get; set; }
	}
}
