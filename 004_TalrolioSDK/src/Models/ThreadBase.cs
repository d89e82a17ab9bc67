/*
 * Carries thread display data: the topic name, lock state and designation, the author account,
 * ID-pair tags, reply count and latest visible rank as a long. It also holds image and video
 * assets and a UI token. The full Topic object sits alongside topic_name and topic_locked.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class ThreadBase : SDKModel
	{
		public string topic_name { get; set; }
		public bool topic_locked { get; set; }
		public TopicDesignation topic_designation { get; set; }
		public AccountSimple account { get; set; }
		public List<IDPair> ui_tags { get; set; }
		public int reply_count { get; set; }
		public long latest_entry_visible_rank { get; set; }

		public FactionAsset image { get; set; }
		public FactionAsset video { get; set; }
		public string ui_token { get; set; }
		public Topic topic { get; set; }

		public bool show_tags { get; set; }
	}
}
