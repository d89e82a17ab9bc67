// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Generated join of a product to a seat type, shaped like PlanSeatType.
    /// </summary>
    public class ProductSeatType : SDKModel
    {
        public ProductSeatType()
        {
        }
    
        public virtual System.Guid product_seat_type_id { get; set; }
    
        public virtual System.Guid product_id { get; set; }
    
        public virtual System.Guid seat_type_id { get; set; }
    
        /// <summary>
        /// Non-virtual name, outside the column set.
        /// </summary>
        public String name { get; set; }
    }
}
