/*
 * Carries the email, password and token strings for a password reset.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class PasswordResetInput
    {
        public PasswordResetInput()
        {

        }

        public string email { get; set; }

        public string password { get; set; }

        public string token { get; set; }
    }
}
