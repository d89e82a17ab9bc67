/*
 * Adds liked and ignored flags to entry response types.
 */
namespace Talrolio.SDK.Models
{
	public class EntryResponseBase : SDKModel
	{
		public bool liked { get; set; }
		public bool ignored { get; set; }
	}
}
