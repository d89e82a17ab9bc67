/*
 * Carries the faction, account avatar and Term objects that TermMember inherits.
 */
namespace Talrolio.SDK.Models
{
	public class TermMemberBase : SDKModel
	{
		public FactionPublic faction
		{
			get;
			set;
		}

		public AssetInfo account_avatar
		{
			get;
			set;
		}

		public Term term
		{
			get;
			set;
		}
	}
}
