/*
 * Describes a test kit with type and source identifiers, a type name and a list of subject types.
 */
namespace Talrolio.SDK.Models
{
	public class ShipKitTest
	{
		public virtual System.Guid test_kit_id { get; set; }
		public virtual System.Guid test_type_id { get; set; }
		public virtual System.Guid test_source_id { get; set; }
		public string test_type_name { get; set; }
		public IDPair[] subject_type_list { get; set; }
	}
}
