/*
 * Adds group flags for visibility, invite-only, removal and main suppression, plus a qa_processed
 * flag, to group member types. Only hidden, security_only, invite_only and prevent_remove are
 * virtual.
 */
namespace Talrolio.SDK.Models
{
	public class GroupMemberBase : SDKModel
	{
		public bool suppress_main_effective { get; set; }
		public virtual bool hidden { get; set; }
		public virtual bool security_only { get; set; }
		public virtual bool invite_only { get; set; }
		public virtual bool prevent_remove { get; set; }
		public bool qa_processed { get; set; }
	}
}
