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
    // Generated from: AccountRelation.cs
    public class AccountRelation : SDKModel
    {
        /// <summary>
        /// Ties one account to one faction. A null invalid_utc means no end date. relation_json and
        /// badge_json are raw JSON strings that this class never parses, so callers must handle
        /// empty or malformed text.
        /// </summary>
        public AccountRelation() { }
    
        /// <summary>
        /// Account relation ID
        /// </summary>
        public virtual System.Guid account_relation_id {get; set;}
    
        /// <summary>
        /// Account identifier
        /// </summary>
        public virtual System.Guid account_id {get; set;}
    
        /// <summary>
        /// Faction identifier
        /// </summary>
        public virtual System.Guid faction_id {get; set;}
    
        /// <summary>
        /// Stamped on this date
        /// </summary>
        public virtual System.DateTime stamp_utc {get; set;}
    
        /// <summary>
        /// no longer in effect after this date
        /// </summary>
        public virtual System.Nullable<System.DateTime> invalid_utc {get; set;}
    
        /// <summary>
        /// JSON metadata relationship data
        /// </summary>
        public virtual string relation_json {get; set;}
    
        /// <summary>
        /// JSON metadata badge data
        /// </summary>
        public virtual string badge_json {get; set;}    
    }
}
