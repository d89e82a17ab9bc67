/*
 * Describes one sport import row: player and parent names, a parent email and profile field values
 * keyed by Guid, plus the row's number, message and ready flag.
 */
using System;
using System.Collections.Generic;

namespace Talrolio.SDK.Models.Import
{
    public class PrincipalImportSportItem
    {
        public PrincipalImportSportItem()
        {

        }

        public string player_first_name { get; set; }
        public string player_last_name { get; set; }
        public string parent_first_name { get; set; }
        public string parent_last_name { get; set; }
        public string parent_email { get; set; }
        
        private Dictionary<Guid, PrincipalFieldData> _profile_data;
        /// <summary>
        /// The getter creates an empty dictionary whenever the backing field is null, so reads
        /// never return null, even right after null is assigned.
        /// </summary>
        public Dictionary<Guid, PrincipalFieldData> profile_data
        {
            get
            {
                if (_profile_data == null)
                {
                    _profile_data = new Dictionary<Guid, PrincipalFieldData>();
                }

                return _profile_data;     
            }
            set
            {
                _profile_data = value;
            }
        }

        public int row { get; set; }
        public string message { get; set; }
        public bool ready { get; set; }
    }
}
