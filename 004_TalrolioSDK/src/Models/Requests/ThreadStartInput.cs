using System.Collections.Generic;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Models.Requests
{
    /// <summary>
    /// Provides the content for starting a new Thread.
    /// </summary>
    public class ThreadStartInput : Thread
    {
        /// <summary>
        /// Files to upload with a new thread; the thread fields are inherited from Thread.
        /// </summary>
        public List<UploadedFile> files_add { get; set; }
    }
}
