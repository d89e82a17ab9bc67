namespace Talrolio.SDK.Models.Requests
{
    /// <summary>
    /// Wraps a single code string to redeem.
    /// </summary>
    public class RedeemInput
    {
        public string code { get; set; }
    }
}
