/*
 * Links an account to a term with a TermMemberRole and an added UTC time. It also carries a
 * faction id and display, handle and handle_search strings, and inherits related objects from
 * TermMemberBase.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class TermMember : TermMemberBase
	{
		public virtual Guid term_member_id
		{
			get;
			set;
		}

		public virtual Guid term_id
		{
			get;
			set;
		}

		public virtual Guid account_id
		{
			get;
			set;
		}

		public virtual TermMemberRole role
		{
			get;
			set;
		}

		public virtual DateTime added_utc
		{
			get;
			set;
		}

		public Guid faction_id { get; set; }
		public string display_name { get; set; }
		public string handle_search { get; set; }
		public string handle { get; set; }
	}
}
