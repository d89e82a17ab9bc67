/*
 * MemberBase carries embedded faction data, account and principal avatars, terms and principal
 * status fields; Member adds ids linking a member to a faction, account and principal, its
 * MemberType, handle, tags and several non-virtual display and search fields.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    public abstract class MemberBase : SDKModel
    {
        protected MemberBase() { }

        public FactionPublic faction { get; set; }
        public string email_personal { get; set; }
        public AssetInfo account_avatar { get; set; }
        public List<Term> terms { get; set; }
        public bool account_pending { get; set; }
        public string principal_subscription_display { get; set; }
        public bool principal_enabled { get; set; }
        public PrincipalPath primary_path { get; set; }

        public AssetInfo principal_avatar { get; set; }
    }

    public class Member : MemberBase
    {
        public Member()
        {
        }

        public virtual Guid member_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual Guid account_id { get; set; }
        public virtual Guid principal_id { get; set; }
        public virtual MemberType type { get; set; }
        public virtual bool enabled { get; set; }
        public virtual string handle { get; set; }
        public virtual string tags { get; set; }
        /// <summary>
        /// From here down the fields are not virtual, unlike the ones above.
        /// </summary>
        public string display_name { get; set; }
        public string full_name { get; set; }
        public string handle_search { get; set; }
        public string principal_name { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Term ids as an array, held apart from the List&lt;Term&gt; terms in MemberBase; nothing
        /// here keeps the two in step.
        /// </summary>
        public Guid[] term_list { get; set; }
    }
}
