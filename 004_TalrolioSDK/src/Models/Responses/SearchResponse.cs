/*
 * Returns search results as one ListResult of SearchResponseItem per content kind, ten in all,
 * along with the SearchInput they answer.
 */
using Talrolio.SDK.Models.Requests;

namespace Talrolio.SDK.Models.Responses
{
    public class SearchResponse
    {
        /// <summary>
        /// Keeps the keyword and per-kind skip counts the results were fetched with, so the next
        /// page for a kind can start from them.
        /// </summary>
        public SearchInput input { get; set; }
        public ListResult<SearchResponseItem> bulletins { get; set; }
        public ListResult<SearchResponseItem> feeditems { get; set; }
        public ListResult<SearchResponseItem> messages { get; set; }
        public ListResult<SearchResponseItem> occasions { get; set; }
        public ListResult<SearchResponseItem> projects { get; set; }
        public ListResult<SearchResponseItem> assignments { get; set; }
        public ListResult<SearchResponseItem> comments { get; set; }
        public ListResult<SearchResponseItem> remarks { get; set; }
        public ListResult<SearchResponseItem> programremarks { get; set; }
        public ListResult<SearchResponseItem> entries { get; set; }
    }
}
