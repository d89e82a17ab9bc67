/*
 * Holds a message, a ShipKitStatus and the kit details.
 */
namespace Talrolio.SDK.Models
{
	public class ShipKitResponse
	{
		public string message { get; set; }
		public ShipKitStatus status { get; set; }
		public ShipKitTest kit { get; set; }
	}
}
