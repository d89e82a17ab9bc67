/*
 * Display text and icon names for a group, together with an array of topic ids.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class ForumGroupConfig
    {
        public string Text { get; set; }
        public string Icon { get; set; }
        public string IconClass { get; set; }
        public Guid[] topic_ids { get; set; }
    }
}
