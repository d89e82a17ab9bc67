/*
 * Links one principal to one circle in a faction, with a role and a UTC time stamp.
 */
using System;
namespace Talrolio.SDK.Models {
    public class CircleMember : SDKModel {
		public CircleMember() : base() {

		}

		public virtual Guid circle_member_id {get;set;}
		public virtual System.Guid circle_id {get;set;}
		public virtual System.Guid principal_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual CircleRole circle_role {get;set;}
		public virtual DateTime stamp_utc {get;set;}
  }
}
