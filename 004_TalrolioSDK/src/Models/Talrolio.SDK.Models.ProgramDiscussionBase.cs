// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base that adds program links and followers to ProgramDiscussion.
    /// </summary>
    public abstract class ProgramDiscussionBase : SDKModel
    {
        public List<Talrolio.SDK.Models.ProgramSimple> programs { get; set; }
    
        /// <summary>
        /// Holds follower ids as bare Guids; nothing shown stops duplicates.
        /// </summary>
        public List<System.Guid> followers { get; set; }
    
        protected ProgramDiscussionBase()
        {
        }
    }
}
