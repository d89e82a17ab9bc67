/*
 * Holds icon, icon class, and primary and secondary color strings.
 */
namespace Talrolio.SDK.Models
{
	public class UIConfiguration
	{
		public string icon { get; set; }
		public string icon_class { get; set; }
		public string color_primary { get; set; }
		public string color_secondary { get; set; }
	}
}
