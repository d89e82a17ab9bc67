/*
 * Wraps an array of DocumentMap entries under a single mappings property.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class BatchFactionSetting
    {
        public DocumentMap[] mappings { get; set; }
    }
}
