/*
 * Empty base class that Announcement derives from; it adds no members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrolio.SDK.Models
{
	public class AnnouncementBase : SDKModel
	{
	}
}
