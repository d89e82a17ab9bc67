/*
 * Records a response to the bulletin named by bulletin_id, with open text and a nullable rating.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class BulletinResponseInput
    {
        public Guid bulletin_id { get; set; }
        public bool did_responded { get; set; }
        public string response_open { get; set; }
        public int? response_rated { get; set; }
    }
}
