/*
 * Pairs a text name with an integer value, with no behavior.
 */
namespace Talrolio.SDK.Models
{
	public class IntPair
	{
		public string name { get; set; }
		public int value { get; set; }
	}
}
