/*
 * Carries a single flag_color string; no accepted values are checked here.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class FlagInput
    {
        public string flag_color { get; set; }
    }
}
