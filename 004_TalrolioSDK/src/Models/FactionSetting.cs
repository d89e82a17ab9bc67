using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// One name/value setting of a faction, read by FactionConfig.FromSettings.
    /// </summary>
    public class FactionSetting : SDKModel
    {
        public FactionSetting() { }

        public virtual Guid faction_setting_id { get; set; }
        public virtual Guid faction_id { get; set; }
        public virtual string name { get; set; }
        public virtual string value { get; set; }
    }
}
