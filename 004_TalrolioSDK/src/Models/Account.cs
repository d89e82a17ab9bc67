using System;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A sign-in account; its avatar and app label are the filters AccountEndpoint finds by.
    /// </summary>
    public class Account : AccountBase
    {
        public Account() { }

        public virtual Guid account_id { get; set; }
        public virtual string email { get; set; }
        public virtual string display_name { get; set; }
        public virtual Guid? asset_id_avatar { get; set; }
        public virtual Guid? app_label_id { get; set; }
    }
}
