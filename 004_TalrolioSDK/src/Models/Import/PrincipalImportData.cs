/*
 * Holds a list of import items, created empty so callers can add items without a null check.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Import
{
    public class PrincipalImportData
    {
        public PrincipalImportData()
        {
            items = new List<PrincipalImportItem>();
        }

        public List<PrincipalImportItem> items { get; set; }
    }
}
