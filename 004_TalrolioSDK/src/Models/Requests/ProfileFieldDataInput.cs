/*
 * Pairs an account id with a list of profile field values.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Requests
{
    public class ProfileFieldDataInput
    {
        public Guid account_id { get; set; }

        public List<ProfileFieldData> data { get; set; }
    }
}
