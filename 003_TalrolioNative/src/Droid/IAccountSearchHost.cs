/*
 * Host contract that takes a selected account search result and supplies the faction.
 */
using Talrolio.SDK.Models;
namespace Talrolio.Native.Droid
{
	public interface IAccountSearchHost
	{
		void OnSearchSelected(AccountSimple account);
		FactionPublic Faction { get; }
	}
}
