/*
 * Adds the data used to show an occasion: the owner's name and avatar, the viewer's response,
 * delegates, items, sections, media and pattern, plus ui_ flags and text for list display.
 * ui_children and ui_header hold Occasion objects, and Occasion derives from this class, so a
 * header or child can hold further nested occasions. Every list and object property is null until
 * set.
 */
using System;
using Newtonsoft.Json;
using Suzy.SDK;
using System.Collections.Generic;
using RestSharp;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.SDK.Models
{
    public class OccasionBase : SDKModel, IItemID
    {
        #region Properties
  	    public OccasionResponse occasion_response { get; set; }
  	    public List<DelegateInfo> delegates { get; set; }
  	    public string account_name { get; set; }
  	    public string account_handle { get; set; }
  	    public AssetInfo avatar { get; set; }
  	    public int remark_total { get; set; }
  	    public string target_name { get; set; }
  	    public string exclude_name { get; set; }
  	    public bool has_exclusion { get; set; }
  	    public List<OccasionItem> items { get; set; }
  	    public DateTime created_utc { get; set; }
  	    public DateTime updated_utc { get; set; }
  	    /// <summary>
  	    /// item_id is a long, declared alongside the IItemID interface on this class.
  	    /// </summary>
  	    public long item_id { get; set; }
  	    public List<OccasionSection> sections { get; set; }
  	    public FactionAsset image { get; set; }
  	    public FactionAsset video { get; set; }
  	    public UploadedFile uploaded_file { get; set; }
		public OccasionPattern occasion_pattern {get;set;}
        public string ui_download { get; set; }
        public bool ui_startday { get; set; }
        public bool ui_endday { get; set; }
        public bool ui_sameday { get; set; }
        public string ui_token { get; set; }
		public DateTime ui_date {get;set;}
		public bool ui_today {get;set;}
		public bool ui_list { get; set; }
		public bool ui_tomorrow {get;set;}
		public bool ui_empty { get; set; }
		public string ui_text { get; set; }
		public List<Occasion> ui_children { get; set; }
		public bool ui_loadnext {get;set;}
		public bool ui_loadprevious {get;set;}
		public Occasion ui_header { get; set; }
		/// <summary>
		/// The _static fields keep the start and end as strings beside the DateTime values, along
		/// with an end timezone string.
		/// </summary>
		public string start_utc_static { get; set; }
		public string end_utc_static { get; set; }
		public string end_utc_timezone { get; set; }
		#endregion
    }
}
