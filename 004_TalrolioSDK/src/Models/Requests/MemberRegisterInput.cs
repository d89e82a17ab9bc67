/*
 * Collects member registration fields: email, names and password, an optional faction and avatar,
 * referral and source details, timezone data, and plan, payment, anchor date, seat types and
 * arrangement.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class MemberRegisterInput
    {
        public MemberRegisterInput()
        {

        }

        public Guid? faction_id { get; set; }
        public string code { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string password { get; set; }
        public string referral { get; set; }
        public string handle { get; set; }
        public Guid? asset_id_avatar { get; set; }

        public string source { get; set; }

        public string community { get; set; }

        public string timezone { get; set; }

        /// <summary>
        /// js_houroffset is a plain int, so it reads 0 when unset, while the nullable Guid and
        /// DateTime fields read null.
        /// </summary>
        public int js_houroffset { get; set; }

        public string plan_identifier { get; set; }

        public string payment_method { get; set; }

        public DateTime? anchor_utc { get; set; }

        public Guid[] seat_type_ids { get; set; }
        public Guid? arrangement_id { get; set; }
    }
}
