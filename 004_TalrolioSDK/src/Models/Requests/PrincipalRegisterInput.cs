/*
 * Bundles a principal and seat with invite emails, invite member inputs and profile field values;
 * the lists start null.
 */
using Talrolio.SDK.Models.Responses;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Requests
{
    public class PrincipalRegisterInput
    {
        public Principal principal { get; set; }
        public Seat seat { get; set; }

        public List<string> invite_emails { get; set; }
        public List<PrincipalFieldData> profile_data { get; set; }

        public List<AccountMemberCreateInput> invites { get; set; }
    }
}
