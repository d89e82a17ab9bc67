// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Light program record; unlike most models here, it does not derive from SDKModel.
    /// </summary>
    public class ProgramSimple
    {
        public virtual System.Guid program_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual string title { get; set; }
    
        public virtual bool enabled { get; set; }
    
        /// <summary>
        /// draft and enabled are separate flags.
        /// </summary>
        public virtual bool draft { get; set; }
    }
}
