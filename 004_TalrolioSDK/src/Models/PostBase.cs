/*
 * Adds the image and video assets, the author's name, handle and avatar, markdown sections, text
 * annotations and a static release time string to a post. All of these start null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public class PostBase : SDKModel
	{
		#region Constructor
		public PostBase()
		{

		}

		#endregion

		#region Properties
		public FactionAsset image { get; set; }
		public FactionAsset video { get; set; }
		public string account_name { get; set; }
		public string account_handle { get; set; }
		public List<MarkdownSection> sections { get; set; }
		public AssetInfo avatar { get; set; }
		public TextAnnotation[] annotations { get; set; }
		public string release_utc_static { get; set; }
		#endregion
	}
}
