/*
 * A slim prediction view with ids, privacy and outcome enums and a UTC target time; all of its
 * properties are virtual.
 */
using System;
namespace Talrolio.SDK.Models {
    public class PredictionNode : SDKModel {

    public virtual Guid prediction_id { get; set; }
    public virtual Guid principal_id { get; set; }
    public virtual PredictionPrivacy prediction_privacy { get; set; }
    public virtual PredictionOutcome prediction_outcome { get; set; }
    public virtual DateTime target_utc { get; set; }
  }
}
