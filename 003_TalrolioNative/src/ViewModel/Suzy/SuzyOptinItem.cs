/*
 * Plain data row for an opt-in form list, with no behaviour of its own. token and text describe
 * the row, and the field_ properties and date_value carry one input's id, label, value, tip,
 * placeholder and date. Three flags mark its state, and two text-and-URL pairs hold the terms and
 * privacy links.
 */
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.ViewModel.Suzy
{
    public class SuzyOptinItem : SDKModel
    {
        public SuzyOptinItem() {

        }

        public string token { get; set; }

        public string text { get; set; }

        public string field_id { get; set; }
        public string field_label { get; set; }
        public string field_value { get; set; }
        public string field_tip { get; set; }
        public string field_placeholder { get; set; }
        public DateTime? date_value { get; set; }

        public bool locked { get; set; }
        public bool handle { get; set; }
        public bool is_date { get; set; }

        public string terms_text { get; set; }
        public string terms_url { get; set; }
        public string privacy_text { get; set; }
        public string privacy_url { get; set; }
    }
}
