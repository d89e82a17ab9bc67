/*
 * Filters form data by form and question ids, with paging, ordering and keyword options.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class FormDataInput
    {
        public Guid[] form_ids { get; set; }
        public Guid[] form_question_ids { get; set; }

        public int skip { get; set; }
        public int take { get; set; }
        public string order_by { get; set; }
        public bool descending { get; set; }
        public string keyword { get; set; }

        /// <summary>
        /// Defaults to the first page of ten: skip 0, take 10.
        /// </summary>
        public FormDataInput()
        {
            skip = 0;
            take = 10;
        }
    }
}
