/*
 * Links a term to a seat type within a faction, with a non-virtual name.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class GrantedTerm : SDKModel
	{
		public virtual Guid granted_term_id { get; set; }
		public virtual Guid seat_type_id { get; set; }
		public virtual Guid term_id { get; set; }
		public Guid faction_id { get; set; }
		public string name { get; set; }
	}
}
