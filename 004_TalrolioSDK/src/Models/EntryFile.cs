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
    // Generated from: EntryFile.cs
    public class EntryFile : EntryFileBase, IItemID
    {
        /// <summary>
        /// item_id is a long number, distinct from the Guid key entry_file_id.
        /// </summary>
        public long item_id { get; set; }
        
        public EntryFile() { }
        
        public virtual System.Guid entry_file_id { get; set; }
        
        public virtual System.Guid entry_id { get; set; }
        
        /// <summary>
        /// This links to the FactionFile that replaces the deprecated fields below. size_bytes is
        /// an int, so it tops out at 2,147,483,647 bytes.
        /// </summary>
        public virtual System.Guid faction_file_id { get; set; }
        
        /// <summary>
        /// UI: File name, seconds from creation to present day. Read-only.
        /// </summary>
        public string name { get; set; }
        
        /// <summary>
        /// UI: Size to the file, in bytes.
        /// 
        /// Deprecated. Use FactionFile.
        /// </summary>
        public int size_bytes { get; set; }
        
        /// <summary>
        /// UI: Publicly facing URL of this file. Deprecated. Use FactionFile.
        /// </summary>
        public string public_url { get; set; }
    }
}
