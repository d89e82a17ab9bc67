/*
 * Pairs a profile with its account information.
 */
namespace Talrolio.SDK.Models.Responses
{
    public class ProfileInfo
    {
        public Profile profile { get; set; }
        public AccountInfo account { get; set; }
    }
}
