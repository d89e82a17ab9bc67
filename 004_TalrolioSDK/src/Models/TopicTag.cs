#pragma warning disable CS0108, CS1573, CS1591

using System;
using System.Linq;
using System.Net.Http;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;
using CancellationToken = System.Threading.CancellationToken;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A TopicTag is an abstraction of the VideoTag and PhotoTag. Not to be confused with BulletinTag.
    /// </summary>
    // Generated from: TopicTag.cs
    public class TopicTag : SDKModel, IItemID
    {
        /// <summary>
        /// item_id is a long number, distinct from the Guid key topic_tag_id.
        /// </summary>
        public long item_id { get; set; }
        
        public TopicTag() { }
        
        public virtual System.Guid topic_tag_id { get; set; }
        
        public virtual System.Guid topic_id { get; set; }
        
        public virtual string name { get; set; }
        
        /// <summary>
        /// color is a free string; no format is checked in this class.
        /// </summary>
        public virtual string color { get; set; }
        
        public virtual string description { get; set; }
    }
}
