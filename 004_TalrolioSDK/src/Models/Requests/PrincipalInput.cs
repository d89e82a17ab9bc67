namespace Talrolio.SDK.Models.Requests
{
    using Talrolio.SDK.Models.Responses;

    /// <summary>
    /// Represents a <see cref="Principal"/> input.
    /// </summary>
    public class PrincipalInput : Principal
    {
        /// <summary>
        /// A new avatar sent with the principal fields that this input inherits.
        /// </summary>
        public UploadedFile uploaded_avatar { get; set; }
    }
}
