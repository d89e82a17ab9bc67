/*
 * Host contract supplying a faction and applying a topic tag filter.
 */
using Talrolio.SDK.Models;
namespace Talrolio.Native.Droid
{
	public interface IThreadHost
	{
		void DoTagFilter (TopicTag tag);
		FactionPublic Faction { get; }
	}
}
