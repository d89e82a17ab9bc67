/*
 * Adds thumbnail and video URLs and image or video flags to faction files.
 */
namespace Talrolio.SDK.Models
{
	public class FactionFileBase : SDKModel
	{
		public string thumb_url { get; set; }
		public string video_url { get; set; }
		public bool is_video { get; set; }
		public bool is_image { get; set; }
	}
}
