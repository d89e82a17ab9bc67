/*
 * Feedback on an action within a mission, rated by an intent value and a quality value.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class SuzyFeedback
    {
        public Guid mission_id { get; set; }
        public Guid action_id { get; set; }
        public SuzyFeedbackIntent intent { get; set; }
        public SuzyFeedbackQuality quality { get; set; }
    }
}
