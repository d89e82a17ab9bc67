using System;

namespace Talrolio.SDK.Models.Responses
{
    /// <summary>
    /// Result of redeeming a code; next_screen and faction_id guide the client through the rest of
    /// setup.
    /// </summary>
    public class RedeemResponse
    {
        public bool success { get; set; }
        public string message { get; set; }
        public string validation_message { get; set; }
        public string code { get; set; }
        public string handle { get; set; }
        public string target_url { get; set; }

        public RedeemScreen next_screen { get; set; }

        /// <summary>
        /// The user's account information
        /// </summary>
        public AccountInfo account_info { get; set; }

        /// <summary>
        /// The user's login identity information
        /// </summary>
        public AccountInfo identity_info { get; set; }

        /// <summary>
        /// An available login information
        /// </summary>
        public AccountInfo login_info { get; set; }

        /// <summary>
        /// The user's faction the user should be taken to once finishing the setup process
        /// </summary>
        public Guid? faction_id { get; set; }
    }
}
