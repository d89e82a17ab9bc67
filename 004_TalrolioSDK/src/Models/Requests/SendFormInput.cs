using System;

namespace Talrolio.SDK.Models.Requests
{
    /// <summary>
    /// Carries a form config id, title, summary and form response, with nullable account and
    /// principal ids.
    /// </summary>
    public class SendFormInput
    {
        public Guid? account_id { get; set; }
        public Guid? principal_id { get; set; }
        public Guid form_config_id { get; set; }
        public string title { get; set; }
        public string summary { get; set; }
        public FormResponse response { get; set; }
    }
}
