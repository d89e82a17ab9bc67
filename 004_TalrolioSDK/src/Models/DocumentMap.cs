/*
 * Mapping entry pairing a setting key and name with an echo_field; it does not derive from
 * SDKModel.
 */
namespace Talrolio.SDK.Models
{
    public class DocumentMap
    {
        public DocumentMap()
        {
        }

        public string setting_key { get; set; }
        public string name { get; set; }
        public string echo_field { get; set; }
    }
}
