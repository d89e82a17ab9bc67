using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// One name/value setting that holds for every faction.
    /// </summary>
    public class GlobalSetting : SDKModel
    {
        public GlobalSetting() { }

        public virtual Guid global_setting_id { get; set; }
        public virtual string name { get; set; }
        public virtual string value { get; set; }
    }
}
