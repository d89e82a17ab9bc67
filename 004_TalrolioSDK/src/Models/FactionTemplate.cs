/*
 * Ties a template to a faction, with enabled and include_managers flags and its own subject and
 * body. kind, name and internal_name are non-virtual properties.
 */
namespace Talrolio.SDK.Models
{
	public class FactionTemplate : FactionTemplateBase
	{
		public virtual System.Guid faction_template_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid template_id { get; set; }
		public virtual bool enabled { get; set; }
		public virtual bool include_managers { get; set; }
		public virtual string subject { get; set; }
		public virtual string body { get; set; }
		public TemplateKind kind { get; set; }
		public string name { get; set; }
		public string internal_name { get; set; }
	}
}
