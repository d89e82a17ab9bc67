/*
 * Groups the upload requests that belong to one tracked item with its media type, reference ID and
 * time stamp; the request list starts empty rather than null.
 */
using Talrolio.Native.Services.MediaUploader;
using System;
using System.Collections.Generic;

namespace Talrolio.Native
{
    public class TrackedUpload : BaseClass
    {
        public TrackedUpload() : base(nameof(TrackedUpload))
        {
            requests = new List<UploadRequest>();
        }

        public String media_type { get; set; }
        public Guid reference_id { get; set; }
        public DateTime stamp { get; set; }

        public List<UploadRequest> requests { get; set; }

    }
}
