/*
 * Display text and icon settings bound to a single topic id.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class TopicConfig
	{
		public string Text { get; set; }
		public string Icon { get; set; }
		public string IconClass { get; set; }
        public Guid topic_id { get; set; }
    }
}
