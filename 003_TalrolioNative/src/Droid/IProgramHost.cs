/*
 * Program host contract exposing its view model and Android activity. It acts on cell assignments:
 * move by a day count, complete, skip, revert, or download to a calendar.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
namespace Talrolio.Native.Droid
{
    public interface IProgramHost
    {
        ProgramsViewModel ViewModel { get; }
        Activity Activity { get; }

        void DoMove(CellAssignment cell, int days);
        void DoComplete(CellAssignment cell);
        void DoSkip(CellAssignment cell);
        void DoRevert(CellAssignment cell);
        void DownloadToCalendar(CellAssignment cellAssignment);
    }
}
