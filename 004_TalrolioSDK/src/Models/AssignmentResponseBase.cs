/*
 * Base for AssignmentResponse that adds a procedure offset, the principal's display name, a
 * response data list and a sequence-invalid flag.
 */
using System.Collections.Generic;
namespace Talrolio.SDK.Models {
    public class AssignmentResponseBase : SDKModel {
	public AssignmentResponseBase() : base() {

	}

    public int procedure_offset { get; set; }
    public string principal_display_name { get; set; }
    public List<AssignmentResponseData> response_data { get; set; }
    public bool sequence_invalid { get; set; }

  }
}
