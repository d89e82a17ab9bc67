/*
 * Wraps one search hit as a display token and text plus one slot per content kind.
 */
namespace Talrolio.SDK.Models.Responses
{
    public class SearchResponseItem : SDKModel
    {
        public SearchResponseItem()
        {

        }

        public string ui_token { get; set; }

        public string ui_text { get; set; }

        /// <summary>
        /// The slots are independent properties, so nothing here limits how many of them are set.
        /// </summary>
        public Bulletin bulletin { get; set; }
        public FeedItem feeditem { get; set; }
        public Message message { get; set; }
        public Occasion occasion { get; set; }
        public Project project { get; set; }
        public Assignment assignment { get; set; }
        public Comment comment { get; set; }
        public Remark remark { get; set; }
        public ProgramRemark programremark { get; set; }
        public Entry entry { get; set; }
    }
}
