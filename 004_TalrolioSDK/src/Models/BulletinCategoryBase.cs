/*
 * Base model that adds a long item_id to SDKModel and declares the IItemID interface alongside it.
 */
using Newtonsoft.Json;
using Suzy.SDK;
using RestSharp;

namespace Talrolio.SDK.Models
{
    public class BulletinCategoryBase : SDKModel, IItemID
    {
		#region Constructor
		public BulletinCategoryBase()
		{

		}
		#endregion

        #region Properties
	    public long item_id { get; set; }
	    #endregion
    }
}
