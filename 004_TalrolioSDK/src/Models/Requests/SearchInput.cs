/*
 * Pages a keyword search per content kind, with one skip count for each of eleven kinds, one take
 * shared by all kinds and a relevance flag.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class SearchInput
    {
        public int skip_feed { get; set; }
        public int skip_bulletin { get; set; }
        public int skip_comment { get; set; }
        public int skip_remark { get; set; }
        public int skip_message { get; set; }
        public int skip_occasion { get; set; }
        public int skip_assignment { get; set; }
        public int skip_programremark { get; set; }
        public int skip_entry { get; set; }
        public int skip_project { get; set; }
        public int skip_discussion { get; set; }
        public int take { get; set; }
        public string keyword { get; set; }
        public bool relevance { get; set; }
    }
}
