/*
 * Describes one import row: a person's first and last name, email, membership type and group
 * names, plus that row's number, message and ready flag.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Import
{
    public class PrincipalImportItem
    {
        public PrincipalImportItem()
        {
            // groups starts as an empty list rather than null.
            groups = new List<string>();
        }

        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public string membership_type { get; set; }
        public List<string> groups { get; set; }

        public int row { get; set; }
        public string message { get; set; }
        public bool ready { get; set; }
    }
}
