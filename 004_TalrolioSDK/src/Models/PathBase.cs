/*
 * Adds several details to path types: exclusion details, target and account names, an avatar and a
 * signal entity name. It also adds lists of path fields and titles and a category visibility flag.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
	public class PathBase : SDKModel
	{
		public bool has_exclusion { get; set; }
		public string exclude_name { get; set; }
		public string target_name { get; set; }
		public string account_name { get; set; }
		public string account_handle { get; set; }
		public AssetInfo avatar { get; set; }
		public string signal_entity_name { get; set; }
		public List<PathField> path_fields { get; set; }
		public List<PathTitle> path_titles { get; set; }
		public bool category_visible { get; set; }
	}
}
