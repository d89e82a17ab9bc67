// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Layout of days and procedures; both lists may be null.
    /// </summary>
    public class ProgramDesigner : SDKModel
    {
        /// <summary>
        /// Day entries held as IntPair values.
        /// </summary>
        public List<Talrolio.SDK.Models.IntPair> days { get; set; }
    
        public List<Talrolio.SDK.Models.Procedure> procedures { get; set; }
    }
}
