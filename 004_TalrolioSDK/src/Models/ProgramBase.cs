/*
 * Shared fields of a program: target and exclusion names, posting account and avatar, an attached
 * ProgramResponse, sections, a ProgramDesigner, and release and execution times.
 */
using System.Collections.Generic;
namespace Talrolio.SDK.Models
{
	public class ProgramBase : SDKModel{
		public string target_name { get; set; }
        public bool has_exclusion { get; set; }
        public string exclude_name { get; set; }
		public string account_name { get; set; }
		public string account_handle { get; set; }
		public AssetInfo avatar { get; set; }
		public ProgramResponse program_response { get; set; }
		public List<ProgramSection> sections { get; set; }
		public ProgramDesigner designer { get; set; }
		/// <summary>
		/// Both *_utc_static values are strings, not DateTime, so no parsing or time zone
		/// conversion happens here.
		/// </summary>
		public string release_utc_static { get; set; }
        public string execution_utc_static { get; set; }

    }
		
}
