// WARNING - GENERATED CODE!
// Please do not make changes to this file, manually.
using System;
using Newtonsoft.Json;




// Using build configuration: Droid

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// Links one principal to one path within a faction. It has an optional path title and four
    /// starting tallies for count, win, loss and draw.
    /// </summary>
    public class PrincipalPath : PrincipalPathBase
    {
        public PrincipalPath()
        {
        }
    
        public virtual System.Guid principal_path_id { get; set; }
    
        public virtual System.Guid principal_id { get; set; }
    
        public virtual System.Guid faction_id { get; set; }
    
        public virtual System.Guid path_id { get; set; }
    
        public virtual Nullable<System.Guid> path_title_id { get; set; }
    
        public virtual int starting_count { get; set; }
    
        public virtual int starting_win { get; set; }
    
        public virtual int starting_loss { get; set; }
    
        public virtual int starting_draw { get; set; }
    
        /// <summary>
        /// From here on the members are not virtual. current_value is a separate int and is not
        /// computed in this class from the starting tallies above.
        /// </summary>
        public int current_value { get; set; }
    
        public String display_name { get; set; }
    
        public String full_name { get; set; }
    
        public System.Guid path_category_id { get; set; }
    }
}
