/*
 * Holds a field's choices as an array of IDPair values.
 */
namespace Talrolio.SDK.Models
{
	public class FieldConfig
	{
		public IDPair[] choices { get; set; }
	}
}
