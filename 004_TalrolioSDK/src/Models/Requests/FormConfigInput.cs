/*
 * Carries a set of form configuration ids as a Guid array.
 */
using System;

namespace Talrolio.SDK.Models.Requests
{
    public class FormConfigInput
    {
        public Guid[] form_config_ids { get; set; }
    }
}
