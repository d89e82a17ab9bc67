// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Describes one plan offered in a faction: name, kind, pricing, visibility, trial and interval
    /// settings, four bullet strings, a welcome email, subscription and in-app purchase
    /// identifiers, survey and earning values, and a group of period payment settings. It also
    /// inherits has_trial and a list of PlanSeatType components from PlanBase. Every member
    /// declared here is virtual, and none is validated, so any combination of values can be set.
    /// </summary>
    public class Plan : PlanBase
    {
        public Plan()
        {
        }
    
        public virtual System.Guid plan_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual string name { get; set; }
    
        public virtual Talrolio.SDK.Models.PlanKind plan_kind { get; set; }
    
        public virtual string tag_line { get; set; }
    
        public virtual string currency { get; set; }
    
        /// <summary>
        /// A nullable decimal, so a plan with no price holds null, which stays distinct from a
        /// price of 0.
        /// </summary>
        public virtual Nullable<decimal> price { get; set; }
    
        public virtual bool visible { get; set; }
    
        public virtual bool offer_only { get; set; }
    
        public virtual bool removed { get; set; }
    
        public virtual bool is_highlight { get; set; }
    
        /// <summary>
        /// trial_days is set on its own, and nothing here keeps it in step with the inherited
        /// has_trial flag.
        /// </summary>
        public virtual int trial_days { get; set; }
    
        public virtual int interval_number { get; set; }
    
        public virtual int priority { get; set; }
    
        public virtual Nullable<System.DateTime> access_until_utc { get; set; }
    
        public virtual string interval_unit { get; set; }
    
        /// <summary>
        /// These are four fixed properties rather than a list, so a fifth bullet would need a new
        /// property.
        /// </summary>
        public virtual string bullet_1 { get; set; }
    
        public virtual string bullet_2 { get; set; }
    
        public virtual string bullet_3 { get; set; }
    
        public virtual string bullet_4 { get; set; }
    
        public virtual bool email_welcome_enabled { get; set; }
    
        public virtual string email_welcome_subject { get; set; }
    
        public virtual string email_welcome_body { get; set; }
    
        public virtual string subscription_identifier { get; set; }
    
        public virtual string subscription_identifier_test { get; set; }
    
        public virtual bool subscription_test_mode { get; set; }
    
        public virtual Nullable<System.DateTime> subscription_stamp { get; set; }
    
        public virtual string iap_identifier { get; set; }
    
        /// <summary>
        /// The Android and iOS flags are separate, so a plan can be marked for either platform,
        /// both or neither, while all of them share the one iap_identifier.
        /// </summary>
        public virtual bool is_iap_android { get; set; }
    
        public virtual bool is_iap_ios { get; set; }
    
        public virtual bool is_survey { get; set; }
    
        public virtual int earning_cost { get; set; }
    
        public virtual int weight { get; set; }
    
        public virtual Nullable<System.DateTime> period_start_utc { get; set; }
    
        public virtual Nullable<System.DateTime> period_end_utc { get; set; }
    
        public virtual Nullable<System.DateTime> period_late_allowed { get; set; }
    
        public virtual Nullable<decimal> period_initial_payment { get; set; }
    
        public virtual string period_initial_payment_name { get; set; }
    
        public virtual string period_initial_payment_identifier { get; set; }
    
        public virtual bool partial_payments_allowed { get; set; }
    
        public virtual int anchor_iterations { get; set; }
    
        public virtual bool forgivable { get; set; }
    
        public virtual bool period_flexible_payment { get; set; }
    
        public virtual int period_payment_count { get; set; }
    
        /// <summary>
        /// Unlike the nullable period_initial_payment, this decimal is not nullable and reads 0
        /// when never set.
        /// </summary>
        public virtual decimal period_payment_estimate { get; set; }
    
        public virtual string reporting_category { get; set; }
    
        public virtual string reporting_code { get; set; }
    }
}
