using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A photo or video stored for a faction. Dimensions are text such as "600x400".
    /// </summary>
    public class FactionAsset : SDKModel
    {
        /// <summary>The uploaded original's address, as the app stores it in an answer.</summary>
        public string raw_url { get; set; }

        public FactionAsset() { }

        public virtual Guid asset_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual AssetType type { get; set; }
        public virtual string title { get; set; }
        public virtual string public_url { get; set; }
        public virtual string thumb_medium_url { get; set; }
        public virtual string thumb_medium_dimensions { get; set; }
        public virtual string thumb_large_url { get; set; }
    }
}
