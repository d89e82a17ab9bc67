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
    // Generated from: Message.cs
    public class Message : MessageBase
    {      
        /// <summary>
        /// UI: Points to the local source message that was sent. 
        /// </summary>
        public Message ui_source_message { get; set; }
        
        /// <summary>
        /// UI: Message could not be sent
        /// </summary>
        public string ui_error_sending { get; set; }
        
        /// <summary>
        /// UI: True if this is a new message, still in the queue.
        /// </summary>
        public bool ui_queued { get; set; }
        
        /// <summary>
        /// UI: True if this is a new message, and has been successfully sent.
        /// </summary>
        public bool ui_complete { get; set; }
        
        /// <summary>
        /// UI: Displays when the message is currently uploading.
        /// </summary>
        public bool ui_show_uploading { get; set; }
        
        /// <summary>
        /// UI: Set for iOS only to flag that direct S3 upload is possible for this entry.
        /// </summary>
        public bool ui_is_media { get; set; }
        
        /// <summary>
        /// UI: Signed URLs for the given message. Only set when uploading media.
        /// </summary>
        public Talrolio.SDK.Models.Responses.PreSignedUrl ui_signed_url { get; set; }        
        
        /// <summary>
        /// The ui_ fields above hold client-side state such as queue, send and upload status. The
        /// fields below mirror the service record.
        /// </summary>
        public Message() { }
        
        public virtual System.Guid message_id { get; set; }
        
        public virtual System.Guid account_id { get; set; }
        
        public virtual System.Guid conversation_id { get; set; }
        
        /// <summary>
        /// Stored as a plain DateTime; the name marks it as UTC, but no Kind is enforced here.
        /// </summary>
        public virtual System.DateTime stamp_utc { get; set; }
        
        public virtual string text { get; set; }
        
        public virtual string mentions { get; set; }
        
        /// <summary>
        /// is_markdown tells the client whether text holds markdown or plain text.
        /// </summary>
        public virtual bool is_markdown { get; set; }
        
        public virtual string payload { get; set; }
        
        /// <summary>
        /// faction_id is not virtual, unlike the record fields above.
        /// </summary>
        public System.Guid faction_id { get; set; }
        
        /// <summary>
        /// Null unless the service attaches translations.
        /// </summary>
        public EntityTranslation[] translations { get; set; }
    }
}
