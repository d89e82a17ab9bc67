/*
 * Holds the code, source, referral and handle strings for a faction registration.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class FactionRegisterInput
    {
        public string code { get; set; }
        public string source { get; set; }
        public string referral { get; set; }
        public string handle { get; set; }
    }
}
