/*
 * Shared topic fields: an attached TopicResponse, a TopicDesignation, tag id pairs, target and
 * exclusion names, image and video assets, and a UI token.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class TopicBase:SDKModel{
		
		public TopicResponse topic_response {get;set;}

        public TopicDesignation designation { get; set; }

		public List<IDPair> ui_tags { get; set; }

		public string target_name { get; set; }
		public string exclude_name { get; set; }
		public bool has_exclusion { get; set; }
		public FactionAsset image { get; set; }
		public FactionAsset video { get; set; }
		public string ui_token { get; set; }
	}
}
