namespace Talrolio.SDK
{
    /// <summary>
    /// Tags of the places a multi-view screen shows its fragments in.
    /// </summary>
    public static class Resources
    {
        public const string VIEW_MAIN = "VIEW_MAIN";
        public const string VIEW_NAV_SIDE = "VIEW_NAV_SIDE";
    }
}
