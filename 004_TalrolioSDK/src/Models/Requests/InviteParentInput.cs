/*
 * Request holding one email address; nothing here validates its format.
 */
namespace Talrolio.SDK.Models.Requests
{
    public class InviteParentInput
    {
        public string email { get; set; }
        public InviteParentInput()
        {
        }
    }
}
