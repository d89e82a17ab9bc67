/*
 * Links a source principal and a target principal by id for a friend request.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class PrincipalFriendRequestInput
    {
        public Guid principal_id_source { get; set; }
        public Guid principal_id_target { get; set; }
    }
}
