/*
 * Request for a login token: the target account_id and an expiry in minutes, which is zero unless
 * set.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class LoginTokenInput
    {
        public int expire_minutes { get; set; }

        public Guid account_id { get; set; }

        public LoginTokenInput() { }
    }
}
