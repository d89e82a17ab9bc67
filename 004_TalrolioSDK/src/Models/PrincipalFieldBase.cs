/*
 * Abstract base that ties a field to its PrincipalFieldData value and a FieldConfig; both are null
 * until set.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public abstract class PrincipalFieldBase : SDKModel
	{
		#region Constructor
		protected PrincipalFieldBase()
		{

		}
		#endregion
		#region Properties
		public PrincipalFieldData field_data { get; set; }
		public FieldConfig config { get; set; }
		#endregion
	}
}
