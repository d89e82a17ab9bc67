/*
 * Pages group activity with separate skip counts for feeds, bulletins and forms, one shared take
 * and an optional group id.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class GroupActivityInput
    {
        public int skip_feed { get; set; }
        public int skip_bulletin { get; set; }
        public int skip_form { get; set; }
        public int take { get; set; }
        public Guid? specific_group_id { get; set; }
    }
}
