namespace Talrolio.SDK
{
    /// <summary>
    /// The key and secret an SDK signs its requests with.
    /// </summary>
    public class TalrolioAuthInfo
    {
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
    }
}
