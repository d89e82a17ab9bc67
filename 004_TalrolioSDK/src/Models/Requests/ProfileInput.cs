/*
 * Holds profile fields: email, display, first and last names, an uploaded avatar file and a list
 * of members, which starts null.
 */
using Talrolio.SDK.Models.Responses;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Requests
{
    public class ProfileInput
    {
        public ProfileInput()
        {

        }

        public string email { get; set; }
        public string display_name { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public UploadedFile avatar { get; set; }
        public List<Member> members { get; set; }
    }
}
