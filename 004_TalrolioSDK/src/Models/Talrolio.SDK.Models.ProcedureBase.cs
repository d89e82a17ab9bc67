// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Abstract base that adds a custom display name to Procedure.
    /// </summary>
    public abstract class ProcedureBase : SDKModel
    {
        /// <summary>
        /// Not set by the constructor, so it stays null unless filled.
        /// </summary>
        public string ui_custom_name { get; set; }
    
        protected ProcedureBase()
        {
        }
    }
}
