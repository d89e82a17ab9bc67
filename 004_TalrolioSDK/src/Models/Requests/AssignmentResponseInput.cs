namespace Talrolio.SDK.Models.Requests
{
    using System;

    /// <summary>
    /// Represents the necessary input parameters to instruct the end point to create an assignment response.
    /// </summary>
    public class AssignmentResponseInput
    {
        /// <summary>
        /// Ignore flag.
        /// </summary>
        public bool mark_ignore { get; set; }

        /// <summary>
        /// Complete flag.
        /// </summary>
        public bool mark_complete { get; set; }

        /// <summary>
        /// Resume flag.
        /// </summary>
        public bool mark_resume { get; set; }

        /// <summary>
        /// The null-able utc date of when this action was performed.
        /// </summary>
        public DateTime? performed_utc { get; set; }
    }
}
