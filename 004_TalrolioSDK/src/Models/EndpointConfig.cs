/*
 * Plain settings object with four integer values named for staleness in seconds, page size and
 * scroll thresholds; each defaults to zero.
 */
namespace Talrolio.SDK.Models
{
    public class EndpointConfig
    {
        public EndpointConfig()
        {
        }

        public int StaleSeconds { get; set; }
        public int PageSize { get; set; }
        public int ScrollThresholdSize { get; set; }
        public int ScrollThresholdCount { get; set; }
    }
}
