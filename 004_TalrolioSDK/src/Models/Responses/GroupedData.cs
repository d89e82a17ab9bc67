/*
 * Groups a list of items of any type under a name and id.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Responses
{
    public class GroupedData<TItems>
    {
        public string name { get; set; }
        public Guid id { get; set; }
        public List<TItems> items { get; set; }
    }
}
