// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one message tied to a seat and a seat type. It has a should_send flag, an int
    /// message_day, send and sent times, the sent payload and a send log.
    /// </summary>
    public class SeatMessage : SDKModel
    {
        public SeatMessage()
        {
        }
    
        public virtual System.Guid seat_message_id { get; set; }
    
        public virtual System.Guid seat_id { get; set; }
    
        public virtual System.Guid seat_type_id { get; set; }
    
        public virtual bool should_send { get; set; }
    
        public virtual int message_day { get; set; }
    
        /// <summary>
        /// Both times are nullable, and nothing here checks their order or ties them to
        /// should_send.
        /// </summary>
        public virtual Nullable<System.DateTime> send_on_utc { get; set; }
    
        public virtual Nullable<System.DateTime> sent_on_utc { get; set; }
    
        public virtual string sent_payload { get; set; }
    
        public virtual string send_log { get; set; }
    }
}
