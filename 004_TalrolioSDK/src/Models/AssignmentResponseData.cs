/*
 * Holds one recorded answer within an assignment response, tied to a step and to a step meta
 * record. The answer is stored in typed slots: asset, display text, bool, date, number and raw
 * text. The nullable slots let the types that are not used stay empty.
 */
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
    // Generated from: AssignmentResponseData.cs
    public class AssignmentResponseData : AssignmentResponseDataBase
    {
        /// <summary>
        /// Kept apart from response_raw; nothing in this class copies one into the other.
        /// </summary>
        public string initial_raw { get; set; }   
        
        public AssignmentResponseData() { }
        
        public virtual System.Guid assignment_data_id { get; set; }
        
        public virtual System.Guid assignment_response_id { get; set; }
        
        public virtual System.Guid step_id { get; set; }
        
        public virtual System.Guid step_meta_id { get; set; }
        
        public virtual System.Nullable<System.Guid> response_asset_id { get; set; }
        
        public virtual string response_display { get; set; }
        
        public virtual System.Nullable<bool> response_bool { get; set; }
        
        public virtual System.Nullable<System.DateTime> response_date { get; set; }
        
        public virtual System.Nullable<decimal> response_number { get; set; }
        
        /// <summary>
        /// Raw form of the answer, next to the typed slots above.
        /// </summary>
        public virtual string response_raw { get; set; }
        
        public EntityTranslation[] translations { get; set; }
    }
}
