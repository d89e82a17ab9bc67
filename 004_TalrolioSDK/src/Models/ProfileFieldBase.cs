/*
 * Abstract base that pairs a profile field with its ProfileFieldData value and a FieldConfig; both
 * are null until set.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
	public abstract class ProfileFieldBase : SDKModel
	{
		#region Constructor
		protected ProfileFieldBase()
		{

		}
		#endregion
		#region Properties
		public ProfileFieldData field_data { get; set; }
		public FieldConfig config { get; set; }
		#endregion
	}
}
