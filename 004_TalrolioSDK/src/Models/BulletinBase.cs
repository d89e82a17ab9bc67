/*
 * Holds the shared fields of a bulletin as an SDKModel subclass: target and exclusion names, the
 * posting account and avatar, sections, platform conditions, an attached BulletinResponse and
 * BulletinStatistics. It has only auto-properties and no logic, so callers set and read each field
 * directly.
 */
using System;
using System.Collections.Generic;


namespace Talrolio.SDK.Models
{
	public class BulletinBase : SDKModel
    {
        public string target_name {get;set;}
        public int target_estimate {get;set;}
		public string account_name {get;set;}
		public string account_handle {get;set;}
		public AssetInfo avatar {get;set;}
        public bool has_exclusion { get; set; }
        public string exclude_name { get; set; }
		public List<BulletinSection> sections {get;set;}
		public List<PlatformCondition> conditions {get;set;}
		/// <summary>
		/// Both version bounds are nullable, so either side can be left without a value.
		/// </summary>
		public int? min_version { get; set; }
		public int? max_version { get; set; }
		public BulletinResponse bulletin_response {get;set;}
		public bool requires_response {get;set;}
		public bool requires_dismiss {get;set;}
		public bool saved {get;set;}
		public string ui_token {get;set;}
		public string release_utc_static {get;set;}
		public BulletinStatistics stats {get;set;}
        public DateTime? cta_occasion_end_utc { get; set; }
        public bool disable_push { get; set; }
        public bool republish { get; set; }
        public FactionAsset image { get; set; }
        public FactionAsset video { get; set; }

    }
}
