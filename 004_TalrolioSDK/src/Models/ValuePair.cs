/*
 * A name and value pair with UI flags for selection, other significance and user input. ToString
 * shows the name, while GetValue falls back to the name when the value is empty.
 */
#pragma warning disable CS0108, CS1573, CS1591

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
    // Generated from: ValuePair.cs
    public class ValuePair : SDKModel
    {
        public int item_id { get; set; }
        
        public string value { get; set; }
        
        public string name { get; set; }
        
        /// <summary>
        /// UI: User selected flag
        /// </summary>
        public bool ui_selected { get; set; }
        
        /// <summary>
        /// UI: Other significance
        /// </summary>
        public bool ui_other { get; set; }
        
        /// <summary>
        /// UI: User input required status.
        /// </summary>
        public bool ui_user_input { get; set; }
        
        public override string ToString()
        {
            return name;
        }
        
        public string GetValue()
        {
            if (!string.IsNullOrEmpty(value))
                return value;
            
            // Reached when value is null or empty. Interpolation turns a null name into an empty
            // string; for example, name "Other" with value "" returns "Other".
            return $"{name}";
        }
    }
}
