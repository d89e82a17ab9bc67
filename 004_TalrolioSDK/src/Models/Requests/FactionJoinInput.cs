/*
 * Request to join a faction by id, carrying a code and a handle.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class FactionJoinInput
    {
        public Guid faction_id { get; set; }
        public string code { get; set; }
        public string handle { get; set; }
    }
}
