namespace Talrolio.SDK.Models.Requests
{
    using System;

    /// <summary>
    /// Represents a specific execute command instruction along with its answers.
    /// </summary>
    public class ExecuteCommandInput
    {
        /// <summary>
        /// Identifier of the <see cref="Command"/> to use.
        /// </summary>
        public Guid command_id { get; set; }

        /// <summary>
        /// The answers to provide the <see cref="Command"/>.
        /// </summary>
        public FormResponseData[] answers { get; set; }

        /// <summary>
        /// (Optional) an array of <see cref="Seat"/> identifiers
        /// </summary>
        public Guid[] target_identifiers { get; set; }

        /// <summary>
        /// (Optional) the authored term.
        /// </summary>
        public Guid? term_id_authored { get; set; }
    }
}
