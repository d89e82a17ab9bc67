namespace Talrolio.SDK.Models.Requests
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a Generic Push Notification Input
    /// </summary>
    public class GenericPushInput
    {
        /// <summary>
        /// Gets or sets deliver to account ids.
        /// </summary>
        /// <value>The account_ids.</value>
        public List<System.Guid> account_ids { get; set; } = null;

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string message { get; set; } = null;
    }
}
