/*
 * Bundles an action response, feedback, and nullable start and end times, which stay null when not
 * set.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    using Suzy.SDK.Models.Requests;
    public class SuzyRespondInput
    {
        public ActionResponseInput response { get; set; }
        public SuzyFeedback feedback { get; set; }
        public DateTime? started_utc { get; set; }
        public DateTime? ended_utc { get; set; }
    }
}
