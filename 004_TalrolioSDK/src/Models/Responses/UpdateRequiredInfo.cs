/*
 * Flags whether an update is required, with a message string.
 */
namespace Talrolio.SDK.Models.Responses
{
    public class UpdateRequiredInfo
    {
        public bool required { get; set; }
        public string message { get; set; }

    }
}
