// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Point totals; each is nullable, so an absent total differs from zero.
    /// </summary>
    public class SurveyStatistics
    {
        public Nullable<int> total_earned { get; set; }
    
        public Nullable<int> total_available { get; set; }
    
        public Nullable<int> total_redeemed { get; set; }
    }
}
