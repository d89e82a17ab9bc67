/*
 * Test push request with a faction_id and a free-form stamp string.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class PushTestInput
    {
        public Guid faction_id { get; set; }
        public string stamp { get; set; }

        public PushTestInput() { }
    }
}
