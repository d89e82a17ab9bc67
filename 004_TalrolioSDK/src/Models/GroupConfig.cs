/*
 * Settings for a display group: a text, two icon names and an array of nested GroupConfigEntry
 * items, which stays null until assigned.
 */
namespace Talrolio.SDK.Models
{
    public class GroupConfig
    {
        public string Text { get; set; }
        public string Icon { get; set; }
        public string IconClass { get; set; }
        public GroupConfigEntry[] groups { get; set; }
        public GroupConfig() { }
    }
}
