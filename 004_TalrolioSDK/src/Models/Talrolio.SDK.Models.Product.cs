// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one product in a faction: name, description, currency and price, visibility and
    /// removal flags, a priority, a product identifier and a test identifier with a test-mode flag,
    /// and an optional timestamp. Unlike Plan, it derives directly from SDKModel.
    /// </summary>
    public class Product : SDKModel
    {
        public Product()
        {
        }
    
        public virtual System.Guid product_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual string name { get; set; }
    
        public virtual string description { get; set; }
    
        public virtual string currency { get; set; }
    
        /// <summary>
        /// Nullable, so a product with no price holds null rather than 0.
        /// </summary>
        public virtual Nullable<decimal> price { get; set; }
    
        public virtual bool visible { get; set; }
    
        public virtual bool removed { get; set; }
    
        public virtual int priority { get; set; }
    
        public virtual string product_identifier { get; set; }
    
        public virtual string product_identifier_test { get; set; }
    
        public virtual bool product_test_mode { get; set; }
    
        public virtual Nullable<System.DateTime> product_stamp { get; set; }
    }
}
