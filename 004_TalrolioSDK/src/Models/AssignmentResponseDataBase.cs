/*
 * SDKModel subclass that adds nothing beyond a parameterless constructor.
 */
namespace Talrolio.SDK.Models {
    public class AssignmentResponseDataBase : SDKModel {
	public AssignmentResponseDataBase() : base() {

	}

  }
}
