/*
 * Holds two integers, records and aggregation, both 0 on a new instance; the class does not derive
 * from SDKModel.
 */
using Suzy.SDK;
using RestSharp;

namespace Talrolio.SDK.Models
{
	public class OccasionStat
	{
        #region Constructor
        public OccasionStat() 
        {

        }
        #endregion

        #region Properties
		public int records {get;set;}
        public int aggregation {get;set;}
        #endregion
	}
}
