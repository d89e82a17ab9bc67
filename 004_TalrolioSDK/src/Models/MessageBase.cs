/*
 * Carries the display side of a message: the author's name, handle and avatar, ui_ layout flags
 * and counts, a link to the previous message, and parsed markdown sections.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
    public class MessageBase : SDKModel
    {
        #region Properties

        public string account_name { get; set; }
        public string account_handle { get; set; }
        public AssetInfo account_avatar { get; set; }
        public string ui_token { get; set; }
        public int ui_since_avatar { get; set; }
        public bool ui_show_avatar { get; set; }
        public bool ui_show_time { get; set; }
        public bool ui_show_name { get; set; }
        /// <summary>
        /// A nullable Guid, so null means no previous message id is set.
        /// </summary>
        public Guid? message_id_previous { get; set; }
        public List<MarkdownSection> sections { get; set; }
        /// <summary>
        /// Marked obsolete with the error flag set to true, so any code that reads or writes
        /// receipt_utc fails to compile.
        /// </summary>
        [Obsolete("Do not use in production native", true)]
        public DateTime? receipt_utc { get; set; }
        #endregion
    }
}
