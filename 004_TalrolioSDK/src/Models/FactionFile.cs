/*
 * Describes a stored faction file with its name, content type, size, raw and public URLs, and a
 * Dependency value. The size in bytes is an int, so it cannot exceed 2,147,483,647. dependency_id
 * is an optional identifier.
 */
namespace Talrolio.SDK.Models
{
	public class FactionFile : FactionFileBase
	{
		public virtual System.Guid faction_file_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string name { get; set; }
		public virtual string content_type { get; set; }
		public virtual int size_bytes { get; set; }
		public virtual string raw_url { get; set; }
		public virtual string public_url { get; set; }
		public virtual Dependency dependencies { get; set; }
		public virtual System.Nullable<System.Guid> dependency_id { get; set; }
	}
}
