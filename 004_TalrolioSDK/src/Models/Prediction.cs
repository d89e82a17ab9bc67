/*
 * Describes a prediction made by one principal from a template, with its privacy, outcome, target
 * time, claim and teaser. The stored fields include blurb and date JSON strings along with arrays
 * of target and circle identifiers. The non-virtual arrays hold other forms of the same data:
 * target and circle nodes, dates, blurbs, and text nodes for the claim and teaser. Nothing here
 * keeps these forms in step.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class Prediction : PredictionBase
	{
		public virtual System.Guid prediction_id { get; set; }
		public virtual System.Guid principal_id { get; set; }
		public virtual System.Guid prediction_template_id { get; set; }
		public virtual PredictionPrivacy prediction_privacy { get; set; }
		public virtual PredictionOutcome prediction_outcome { get; set; }
		public virtual System.DateTime target_utc { get; set; }
		public virtual string claim { get; set; }
		public virtual string teaser { get; set; }
		public virtual string blurb_json { get; set; }
		public virtual string date_json { get; set; }
		public System.Guid[] target_ids { get; set; }
		public System.Guid[] circle_ids { get; set; }
		public PrincipalNode[] targets { get; set; }
		public PrincipalNode source_node { get; set; }
		public CircleNode[] circles { get; set; }
		public DateTime[] dates { get; set; }
		public string[] blurbs { get; set; }
		public TextNode[] claim_nodes { get; set; }
		public TextNode[] teaser_nodes { get; set; }
		public string claim_pattern { get; set; }
		public string teaser_pattern { get; set; }
	}
}
