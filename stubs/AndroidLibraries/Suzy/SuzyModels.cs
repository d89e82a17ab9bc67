// Stand-in for the Suzy survey SDK's mission, action and response types (no registry serves that SDK); only the types the Talrolio SDK names.
namespace Suzy.SDK.Models
{
    /// <summary>A survey mission as the missions list carries it.</summary>
    public class MissionSlim
    {
        public System.Guid mission_id { get; set; }
    }

    /// <summary>One action (question) of a mission.</summary>
    public class ActionSlim
    {
    }
}

namespace Suzy.SDK.Models.Requests
{
    /// <summary>A member's answer to one action.</summary>
    public class ActionResponseInput
    {
    }
}
