/*
 * Pairs an account_id with an account_id_target and a UTC time stamp.
 */
using System;
namespace Talrolio.SDK.Models {
    public class ImpersonateHistory : SDKModel {
		public ImpersonateHistory() : base() {

		}

		public virtual Guid impersonate_history_id {get;set;}
		public virtual System.Guid account_id {get;set;}
		public virtual System.Guid account_id_target {get;set;}
		public virtual DateTime stamp_utc {get;set;}
   }
}
