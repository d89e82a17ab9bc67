/*
 * Pairs a platform name with a push token.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class PushInput
    {
        public string platform { get; set; }
        public string token { get; set; }
    }
}
