/*
 * Data model for one step of a procedure. It holds the step's name, description, priority, an
 * instruction payload string and an external code.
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
    // Generated from: Step.cs
    public class Step : StepBase
    {
        public Step() { }
        
        public virtual System.Guid step_id { get; set; }
        
        public virtual System.Guid procedure_id { get; set; }
        
        /// <summary>
        /// A plain int; no range is enforced here.
        /// </summary>
        public virtual int priority { get; set; }
        
        public virtual string name { get; set; }
        
        public virtual string description { get; set; }
        
        public virtual string instruction_payload { get; set; }
        
        public virtual string code_external { get; set; }
        
        /// <summary>
        /// Unlike the other properties, faction_id is not virtual, so subclasses cannot override
        /// it.
        /// </summary>
        public Guid faction_id { get; set; }
    }
}
