/*
 * Carries an import with a faction id, a seat and a string payload, plus eight integer constants,
 * 0 to 7, named after import fields.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class PrincipalImportInput
    {
        public Guid faction_id { get; set; }
        public Seat seat { get; set; }
        public string payload { get; set; }

        /// <summary>
        /// Each constant has its own value, so one integer identifies one field name.
        /// </summary>
        public const int FULL_NAME = 0;
        public const int DISPLAY_NAME = 1;
        public const int REQUIRED_SIGNERS = 2;
        public const int MEMBER_LIMIT = 3;
        public const int ACCESS_CODE = 4;
        public const int EMAIL = 5;
        public const int CRM_NAME = 6;
        public const int CRM_IDENTIFIER = 7;
    }
}
