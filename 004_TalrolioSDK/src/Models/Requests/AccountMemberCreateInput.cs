/*
 * Request body for creating an account member: first and last name, email, a MemberType and a
 * handle; only type and handle are virtual.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class AccountMemberCreateInput
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public virtual MemberType type { get; set; }
        public virtual string handle { get; set; }
        public AccountMemberCreateInput() {}
    }
}
