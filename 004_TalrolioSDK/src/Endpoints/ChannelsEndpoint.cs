namespace Talrolio.SDK.Endpoints
{
    /// <summary>
    /// Read-only listing of the channels a faction account can see.
    /// </summary>
    public class ChannelsEndpoint : EndpointBase
    {
        public ChannelsEndpoint(TalrolioSDK api) : base(api) { }
    }

    /// <summary>
    /// Read-only listing of the targets of one channel.
    /// </summary>
    public class ChannelTargetsEndpoint : EndpointBase
    {
        public ChannelTargetsEndpoint(TalrolioSDK api) : base(api) { }
    }
}
