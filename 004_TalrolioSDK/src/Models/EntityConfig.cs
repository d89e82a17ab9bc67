/*
 * Holds display text, icon settings and an optional entity kind identifier.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class EntityConfig
	{
		public string Text { get; set; }
		public string Icon { get; set; }
		public string IconClass { get; set; }
		public Guid? entity_kind_id { get; set; }
	}
}
