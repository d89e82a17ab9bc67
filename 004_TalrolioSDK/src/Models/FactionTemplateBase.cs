/*
 * Adds a reference to the linked Template object to faction templates.
 */
namespace Talrolio.SDK.Models
{
	public class FactionTemplateBase : SDKModel
	{
		public Template template { get; set; }
	}
}
