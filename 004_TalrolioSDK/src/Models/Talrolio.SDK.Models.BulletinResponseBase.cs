// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Base carrying read, response and dismiss state for one bulletin.
    /// </summary>
    public class BulletinResponseBase : SDKModel
    {
        public bool has_responded { get; set; }
    
        public bool has_read { get; set; }
    
        public bool has_dismissed_sticky { get; set; }
    
        /// <summary>
        /// Typed BulletinType even though its name speaks of engagement.
        /// </summary>
        public Talrolio.SDK.Models.BulletinType bulletin_engagement { get; set; }
    
        /// <summary>
        /// Not nullable, so an unset stamp reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime bulletin_stamp_utc { get; set; }
    }
}
