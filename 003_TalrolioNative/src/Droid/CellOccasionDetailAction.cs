using System;

using Android.Content;
using Android.Graphics;
using Android.Widget;

using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// An answered event's action row (or a Link occasion's): adds the event to the device
    /// calendar, or opens the link. Once the event is in the calendar the button is dimmed, as an
    /// assignment's download label is.
    /// </summary>
    public class CellOccasionDetailAction : CoreCell<OccasionUIModel>
    {
        public CellOccasionDetailAction()
            : base("CellOccasionDetailAction")
        {
        }

        public override int ResourceID => Resource.Layout.CellOccasionSectionButton;

        bool _initialized = false;
        OccasionActivity _activity;

        protected Button btnButton => GetControl<Button>(Resource.Id.btnButton);

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;
                _initialized = true;

                btnButton.Click += (sender, e) => _activity.DownloadToCalendar();
            });
        }

        public override void BindData(object owner, Context context, OccasionUIModel data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                Data = data;
                _activity = owner as OccasionActivity;

                btnButton.Text = _activity.ViewModel.Text_AddToCalendar;
                if (data.Occasion.occasion_response != null && !string.IsNullOrEmpty(data.Occasion.occasion_response.calendar_id))
                    btnButton.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                else
                    btnButton.SetTextColor(Color.White);
            });
        }
    }
}
