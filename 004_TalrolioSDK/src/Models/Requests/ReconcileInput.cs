namespace Talrolio.SDK.Models.Requests
{
    using System;

    /// <summary>
    /// Defines the necessary input parameters for resolving unapproved iOS transaction(s)
    /// </summary>
    public class ReconcileInput
    {
        /// <summary>
        /// Identifier of the <see cref="Faction"/>
        /// </summary>
        public Guid faction_id { get; set; }

        /// <summary>
        /// The date range parameter to center on
        /// </summary>
        public DateTime date { get; set; }

        /// <summary>
        /// Initializes a new <see cref="ReconcileInput"/> object
        /// </summary>
        public ReconcileInput() { }
    }
}
