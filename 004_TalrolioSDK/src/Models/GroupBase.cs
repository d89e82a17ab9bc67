/*
 * Adds a single is_member flag on top of SDKModel; it is false by default.
 */
using Newtonsoft.Json;
using RestSharp;
using Suzy.SDK;

namespace Talrolio.SDK.Models
{
    public class GroupBase : SDKModel
    {
        #region Properties
        public bool is_member {get; set;}
        #endregion
    }
}
