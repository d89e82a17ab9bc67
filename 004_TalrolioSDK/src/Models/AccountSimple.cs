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
    // Generated from: Clients.cs
    public class AccountSimple : AccountBase
    {
        public System.Guid account_id { get; set; }

        /// <summary>
        /// These three IDs are nullable, so an account may have none, some or all of these roles.
        /// </summary>
        public System.Nullable<Guid> member_id { get; set; }

        public System.Nullable<Guid> manager_id { get; set; }

        public System.Nullable<Guid> term_member_id { get; set; }

        public string first_name { get; set; }

        public string last_name { get; set; }

        public string display_name { get; set; }

        public string handle { get; set; }

        /// <summary>
        /// entitlements is a single string; nothing here parses it.
        /// </summary>
        public string entitlements { get; set; }

        /// <summary>
        /// UI: Target type.
        /// </summary>
        public string ui_token { get; set; }
        
        /// <summary>
        /// UI: Display value.
        /// </summary>
        public string ui_text { get; set; }
        
        /// <summary>
        /// UI: Parameter value.
        /// </summary>
        public string ui_param { get; set; }
        
        /// <summary>
        /// UI: General purpose object, Account and/or TermMember.
        /// </summary>
        public object ui_data { get; set; }

        /// <summary>
        /// Determines the strong type associated to this manager, if any.
        /// </summary>
        public ManagerType manager_type { get; set; }

        /// <summary>
        /// Returns best account handle or display name, customizable
        /// </summary>
        /// <param name="withAtSign">Set to true to return value with @</param>
        public string GetHandle(bool withAtSign = false)
        {
            // The handle wins whenever it is non-empty. withAtSign only affects the handle, so
            // handle "lead" gives "@lead".
            if (!string.IsNullOrEmpty(handle))
            {
                if(withAtSign)
                    return $"@{handle}";
                return handle;
            }
            // display_name is returned without an @ even when withAtSign is true, and it may be
            // null.
            return display_name;
        }
    }
}
