/*
 * A named circle within a faction, with a description and its own id.
 */
using System;
namespace Talrolio.SDK.Models {
    public class Circle : SDKModel {
		public Circle() : base() {

		}

		public virtual Guid circle_id {get;set;}
		public virtual System.Guid faction_id {get;set;}
		public virtual string  circle_name {get;set;}
		public virtual string  description {get;set;}
  }
}
