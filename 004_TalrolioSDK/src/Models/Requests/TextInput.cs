/*
 * Request body with a single text string, null unless set.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class TextInput
    {
        public string text { get; set; }
        public TextInput() { }
    }
}
