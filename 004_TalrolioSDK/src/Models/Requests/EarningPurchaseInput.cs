namespace Talrolio.SDK.Models.Requests
{
    using System;

    /// <summary>
    /// Represents the necessary input parameters to instruct the end point to create earned impact dollars.
    /// </summary>
    public class EarningPurchaseInput
    {
        /// <summary>
        /// The <see cref="Faction"/> identifier
        /// </summary>
        public Guid faction_id { get; set; }

        /// <summary>
        /// The <see cref="Principal"/> identifier
        /// </summary>
        public Guid principal_id { get; set; }

        /// <summary>
        /// The <see cref="Plan"/> identifier used to determine the number of impact dollars to create.
        /// </summary>
        public Guid plan_id { get; set; }

        /// <summary>
        /// The number of times to acquire the specified plan.
        /// </summary>
        public int quantity { get; set; }
    }
}
