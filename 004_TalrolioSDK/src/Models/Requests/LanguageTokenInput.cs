/*
 * Pairs a token string with a default_text string, both null until set.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class LanguageTokenInput
    {
        public string token { get; set; }
        public string default_text { get; set; }

        public LanguageTokenInput() { }
    }

}
