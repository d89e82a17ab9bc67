namespace Talrolio.SDK.Models.Requests
{
    /// <summary>
    /// Represents an In-App Purchase Input.
    /// </summary>
    public class InAppPurchaseInput
    {
        /// <summary>
        /// (required) the target faction id.
        /// </summary>
        public System.Guid faction_id { get; set; }

        /// <summary>
        /// (required) the target principal id.
        /// </summary>
        public System.Guid principal_id { get; set; }

        /// <summary>
        /// (required) The faction code (maps to subscription code)
        /// </summary>
        public string product_id { get; set; }

        /// <summary>
        /// (required) transaction id is unique identifier for transaction
        /// </summary>
        public string transaction_id { get; set; }

        /// <summary>
        /// (optional) monetary amount of transaction
        /// </summary>
        public string amount { get; set; }

        /// <summary>
        /// (required) signature is signature when client hashed message
        /// </summary>
        public string signature { get; set; }

        /// <summary>
        /// (required) signed data is payload verified by client using encryption key
        /// </summary>
        public string signed_data { get; set; }

        /// <summary>
        /// (required) platform can be android or ios
        /// </summary>
        public string platform { get; set; }
    }
}
