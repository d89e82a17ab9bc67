/*
 * Pairs an account id and a principal id with a list of PrincipalFieldData values.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Requests
{
    public class PrincipalFieldDataInput
    {
        public Guid account_id { get; set; }

        public Guid principal_id { get; set; }

        public List<PrincipalFieldData> data { get; set; }        
    }
}
