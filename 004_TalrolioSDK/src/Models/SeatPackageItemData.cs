/*
 * Holds one named value of a seat package item as a field_name and field_value string pair,
 * together with Guid keys and display strings. The virtual properties form the core record. The
 * non-virtual ones below are grouped by their comments into an input key, traversal ids and
 * convenience names. Any Guid that is left unset reads as Guid.Empty.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class SeatPackageItemData : SDKModel
	{
		public SeatPackageItemData()
		{
		}

		public virtual Guid seat_package_item_data_id { get; set; }

		public virtual Guid seat_package_item_id { get; set; }

		public virtual string field_name { get; set; }

		public virtual string field_value { get; set; }

		// Keys

		// Input - not returned by service
		public Guid package_item_id { get; set; }

		// Traversal - returned by service
		public Guid seat_package_id { get; set; }
		public Guid term_package_id { get; set; }
		public Guid term_id { get; set; }
		public Guid package_id { get; set; }
		public Guid seat_id { get; set; }
		public Guid principal_id { get; set; }
		public Guid faction_id { get; set; }

		// Convenience - returned by service
		public string principal_name { get; set; }
		public string term_name { get; set; }
		public string term_item_name { get; set; }
		public string agreement_identifier { get; set; }
	}
}
