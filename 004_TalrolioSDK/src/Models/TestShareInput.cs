/*
 * Carries a cc_list string together with entity and faction identifiers for a share.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class TestShareInput
	{
		public string cc_list { get; set; }
		public Guid entity_id { get; set; }
		public Guid faction_id { get; set; }
	}
}
