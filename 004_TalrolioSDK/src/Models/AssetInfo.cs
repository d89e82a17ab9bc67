namespace Talrolio.SDK.Models
{
    /// <summary>
    /// An uploaded picture (avatar, logo, header) as its small and medium renditions.
    /// </summary>
    public class AssetInfo : SDKModel
    {
        public string url_small { get; set; }
        public string url_medium { get; set; }
    }
}
