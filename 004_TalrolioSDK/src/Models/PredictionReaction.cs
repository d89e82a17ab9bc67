/*
 * Records one principal's reaction to a prediction, with the chosen opinion and nullable times for
 * the opinion, the favorite and the reveal. faction_id is the only non-virtual property.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class PredictionReaction : SDKModel
	{
		public virtual System.Guid prediction_reaction_id { get; set; }
		public virtual System.Guid prediction_id { get; set; }
		public virtual System.Guid principal_id { get; set; }
		public virtual System.Nullable<System.DateTime> opinion_utc { get; set; }
		public virtual System.Nullable<System.DateTime> favorite_utc { get; set; }
		public virtual PredictionOpinion prediction_opinion { get; set; }
		public virtual System.Nullable<System.DateTime> revealed_utc { get; set; }
		public System.Guid faction_id { get; set; }
	}
}
