/*
 * Host contract for selecting a seat package and supplying document status display strings.
 */
using Talrolio.SDK.Models;
namespace Talrolio.Native.Droid
{
	public interface IEngageDashboardHost
	{
		void OnItemSelected (SeatPackage item);
		string Text_OfCompletedFormat { get; }
		string Text_PendingDocuments { get; }
		string Text_CompletedDocuments { get; }
	}
}
