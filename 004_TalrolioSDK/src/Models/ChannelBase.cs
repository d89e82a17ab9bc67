/*
 * Adds only the is_member flag to SDKModel for channel types.
 */
namespace Talrolio.SDK.Models
{
	public class ChannelBase : SDKModel
	{
		public bool is_member { get; set; }
	}
}
