/*
 * Wraps assignment metadata and response data with UI state flags and a UI token.
 */
namespace Talrolio.SDK.Models
{
    public class StepMetaBase : SDKModel
    {
        public AssignmentMeta assignment_meta {get;set;}
		public AssignmentResponseData response_data{ get; set; }
		public bool ui_prompt_hidden { get; set; }
		public string ui_token{ get; set; }
		public bool ui_editable { get; set; }
        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from writing or reading this property and
        /// ui_validation_message, so both keep their local values only.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool ui_show_required { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string ui_validation_message{ get; set; }
    
    }
}
