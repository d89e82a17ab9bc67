/*
 * Describes a group and converts a three-way visibility choice to the stored hidden and
 * security_only flags and back again.
 */
namespace Talrolio.SDK.Models
{
	public class Group : GroupBase
	{
		public GroupVisibilityHelper visibility { get; set; }

		/// <summary>
		/// Sets hidden and security_only from value. A value matching no case leaves both flags
		/// unchanged, and the visibility property is not set.
		/// </summary>
		public void ApplyVisibility(GroupVisibilityHelper value)
		{
			switch (value) {
				case GroupVisibilityHelper.NeverHidden:
					this.hidden = false;
					this.security_only = false;
					break;
				case GroupVisibilityHelper.AlwaysHidden:
					this.hidden = true;
					this.security_only = true;
					break;
				case GroupVisibilityHelper.HiddenIfNonMember:
					this.hidden = true;
					this.security_only = false;
					break;
			}
		}

		/// <summary>
		/// Reads the flags back: both true gives AlwaysHidden, hidden alone gives
		/// HiddenIfNonMember, and anything else gives NeverHidden. As a result, security_only true
		/// with hidden false yields NeverHidden.
		/// </summary>
		public GroupVisibilityHelper ExtractVisibility()
		{
			if (hidden && security_only) {
				return GroupVisibilityHelper.AlwaysHidden;
			} else if (hidden) {
				return GroupVisibilityHelper.HiddenIfNonMember;
			} else {
				return GroupVisibilityHelper.NeverHidden;
			}
		}

		public virtual System.Guid group_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual GroupMemberRole default_role { get; set; }
		public virtual bool hidden { get; set; }
		public virtual bool security_only { get; set; }
		public virtual bool invite_only { get; set; }
		public virtual bool prevent_remove { get; set; }
	}
}
