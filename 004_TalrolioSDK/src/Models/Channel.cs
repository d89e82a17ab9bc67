/*
 * Describes a channel with its identifiers, name, description, default member role and two flags.
 * It extends ChannelBase, and translations is its only non-virtual property.
 */
namespace Talrolio.SDK.Models
{
	public class Channel : ChannelBase
	{
		public virtual System.Guid channel_id { get; set; }
		public virtual System.Guid faction_id { get; set; }
		public virtual System.Guid creator_account_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual ChannelMemberRole default_role { get; set; }
		public virtual bool hidden { get; set; }
		public virtual bool prevent_remove { get; set; }
		public EntityTranslation[] translations { get; set; }
	}
}
