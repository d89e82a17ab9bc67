/*
 * Describes a release by id, version, description, released flag, optional UTC time and payload
 * string, adding to ReleaseBase's details.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class Release : ReleaseBase
	{
		public virtual Guid release_id { get; set; }
		public virtual string version { get; set; }
		public virtual string description { get; set; }
		public virtual bool released { get; set; }
		public virtual DateTime? release_utc { get; set; }
		public virtual string payload { get; set; }
	}

}
