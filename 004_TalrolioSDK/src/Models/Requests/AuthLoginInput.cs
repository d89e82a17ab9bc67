/*
 * Carries login fields: a user string, a password, a promotion string and a persist flag.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class AuthLoginInput
    {
        public AuthLoginInput()
        {

        }

        public string user { get; set; }
        public string password { get; set; }
        public string promotion { get; set; }
        public bool persist { get; set; }
    }
}
