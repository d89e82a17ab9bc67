/*
 * Groups sport import items under one team name, which the constructor requires, with the item
 * list starting empty.
 */
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Import
{
    public class PrincipalImportSportData
    {
        public PrincipalImportSportData(string team_name)
        {
            this.team_name = team_name;
            items = new List<PrincipalImportSportItem>();
        }

        public string team_name { get; set; }

        public List<PrincipalImportSportItem> items { get; set; }

    }
}
