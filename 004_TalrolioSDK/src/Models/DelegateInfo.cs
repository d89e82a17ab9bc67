/*
 * Pairs an account id and display name with an included flag.
 */
using System;

namespace Talrolio.SDK.Models
{
    public class DelegateInfo
    {

        public Guid account_id { get; set; }
        public string display_name { get; set; }

        public bool included { get; set; }
        
    }
}
