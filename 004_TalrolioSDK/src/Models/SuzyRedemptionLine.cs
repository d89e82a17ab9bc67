/*
 * Ties a redemption to one mission response by their ids and records how many points that line
 * consumed.
 */
using System;

using System.Xml.Serialization;

namespace Talrolio.SDK.Models
{
    public class SuzyRedemptionLine : SDKModel
    {

        public SuzyRedemptionLine() { }


        public virtual Guid suzy_redemption_line_id{ get; set; }

        public virtual Guid suzy_redemption_id{ get; set; }

        public virtual Guid suzy_mission_response_id{ get; set; }

        public virtual int consumed_points{ get; set; }



    }
}
