/*
 * Defines a prediction template in a faction, with an enabled flag, a name, a description and a
 * target kind. It also holds text patterns for the template, teaser and complete forms.
 */
namespace Talrolio.SDK.Models
{
	public class PredictionTemplate : SDKModel
	{
		public virtual System.Guid prediction_template_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual bool enabled { get; set; }
		public virtual string prediction_template_name { get; set; }
		public virtual string template_pattern { get; set; }
		public virtual string teaser_pattern { get; set; }
		public virtual string complete_pattern { get; set; }
		public virtual string description { get; set; }
		public virtual PredictionTargetKind prediction_target_kind { get; set; }
	}
}
