/*
 * Holds the minimum and maximum versions as plain strings rather than parsed version values.
 */
namespace Talrolio.SDK.Models
{
	public class PlatformCondition
	{
		public string min_version { get; set; }
		public string max_version { get; set; }
	}
}
