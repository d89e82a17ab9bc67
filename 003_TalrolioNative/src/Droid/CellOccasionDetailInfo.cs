using System;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Newtonsoft.Json;

namespace Talrolio.Native.Droid
{
    public class CellOccasionDetailInfo : CoreCell<OccasionUIModel>
    {
        #region Constructors
        public CellOccasionDetailInfo()
            : base("CellOccasionDetailInfo")
        {

        }
        #endregion

        #region Properties
        public override int ResourceID => Resource.Layout.cell_occasion_detail_info;

        bool _initialized = false;
        OccasionActivity _activity;

        protected TextView lblStart => GetControl<TextView>(Resource.Id.lblStart);
        protected TextView lblEnd => GetControl<TextView>(Resource.Id.lblEnd);
        protected TextView lblLocation => GetControl<TextView>(Resource.Id.lblLocation);
        protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
        protected Button btnResponse => GetControl<Button>(Resource.Id.btnResponse);

        #endregion

        #region Event Wiring
        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;
                _initialized = true;

                btnResponse.Click += btnResponse_Click;
                lblLocation.Click += btnResponse_Click;
                lblStart.Click += btnResponse_Click;
                lblEnd.Click += btnResponse_Click;
            });
        }
        #endregion

        #region Methods
        public override void BindData(object owner, Context context, OccasionUIModel data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                Data = data;
                _activity = owner as OccasionActivity;

                lblName.Text = data.Occasion.title.Trim();

                //ostart
                var start = "";
                start = data.Occasion.start_utc.ToLocalTime().ToString("MMMM dd, yyyy");
                if (!data.Occasion.allday)
                    start = start + " " + data.Occasion.start_utc.ToLocalTime().ToString("t");
                lblStart.Text = start;

                //oend
                if (data.Occasion.allday)
                    lblEnd.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.General_ui_ALLDAY, "ALL DAY");
                else
                {
                    var end = data.Occasion.end_utc.ToLocalTime().ToString("MMMM dd, yyyy");
                    end = end + " " + data.Occasion.end_utc.ToLocalTime().ToString("t");
                    lblEnd.Text = end;
                }

                switch (data.Occasion.kind)
                {
                    case OccasionKind.Invitation:
                        {
                            btnResponse.SetHidden(false);
                            if (data.Occasion.occasion_response == null)
                            {
                                btnResponse.SetBackgroundColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                                btnResponse.SetTextColor(Color.White);
                                btnResponse.Text = "\uF133";

                                lblLocation.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.OccasionDetail_ui_YOUHAVENOTRESPONDED, "You have not responded.");
                                lblLocation.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            }
                            else
                            {
                                switch (data.Occasion.occasion_response.response)
                                {
                                    case AttendingType.Attending:
                                        btnResponse.SetBackgroundColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
                                        btnResponse.SetTextColor(Color.White);
                                        btnResponse.Text = "\uF274";

                                        lblLocation.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
                                        lblLocation.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.OccasionDetail_ui_YOUAREATTENDING, "You are attending.");
                                        break;
                                    case AttendingType.Declined:
                                        btnResponse.SetBackgroundColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
                                        btnResponse.SetTextColor(Color.White);
                                        btnResponse.Text = "\uF272";

                                        lblLocation.SetTextColor(CoreAssumptions.COLOR_Red.ConvertHexToColor());
                                        lblLocation.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.OccasionDetail_ui_YOUHAVEDECLINED, "You have declined.");
                                        break;
                                    case AttendingType.Tentative:
                                        btnResponse.SetBackgroundColor(CoreAssumptions.COLOR_FocusOrange.ConvertHexToColor());
                                        btnResponse.SetTextColor(Color.White);
                                        btnResponse.Text = "\uF133";

                                        lblLocation.SetTextColor(CoreAssumptions.COLOR_FocusOrange.ConvertHexToColor());
                                        lblLocation.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.OccasionDetail_ui_YOUARESETASTENTATIVE, "You are set as tentative.");
                                        break;
                                }
                            }
                            break;
                        }
                    case OccasionKind.Outing:
                        {
                            btnResponse.SetHidden(true);
                            btnResponse.SetBackgroundColor(Color.White);
                            btnResponse.SetTextColor(Color.Black);
                            btnResponse.Text = "\uF133";

                            lblLocation.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.OccasionDetail_ui_RESPONSENOTREQUIRED, "Response not required");
                            lblLocation.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                            break;
                        }
                }
            });
        }

        protected void DoDecline()
        {
            ExecuteMethodAsync(nameof(DoDecline), async () =>
            {
                try
                {
                    HUD.Show(Context, _activity.ViewModel.Text_General_Processing);
                    var result = await _activity.ViewModel.DeclineOccasion();

                    if (result.IsSuccess())
                        HUD.Dismiss();
                    else
                        HUD.ShowErrorWithStatus(Context, result.GetMessage("Error Processing Request"), 3000);
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(Context, ex.Message, 1500);
                }
            });
        }

        void PromptResponse()
        {
            ExecuteMethod(nameof(PromptResponse), () =>
            {
                if (Data.Occasion.kind == OccasionKind.Outing)
                    return;

                if (Data.Occasion.occasion_response != null)
                {
                    _activity.NavigateToResponse(Data.Occasion);
                    return;
                }

                var Attend = _activity.ViewModel.Text_Attend;
                var Tentative = _activity.ViewModel.Text_Tentative;
                var Decline = _activity.ViewModel.Text_Decline;
                var popup = new PopupMenu(Context, btnResponse);

                popup.Inflate(Resource.Menu.occasion_menu);

                var iconAwesome = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
                var iconBold = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_BOLD);

                var icon = "\uF273";
                var text = icon + "  " + Decline;
                var spanString = new Android.Text.SpannableString(text);
                spanString.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkRed.ConvertHexToColor(), iconAwesome);
                spanString.SetStyleSpan(text, Decline, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkRed.ConvertHexToColor(), iconBold, 16.ToSp(Context));

                popup.Menu.FindItem(Resource.Id.menu_Decline).SetTitle(spanString);

                icon = "\uF133";
                text = icon + "  " + Tentative;
                spanString = new Android.Text.SpannableString(text);
                spanString.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Inactive.ConvertHexToColor(), iconAwesome);
                spanString.SetStyleSpan(text, Tentative, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_Inactive.ConvertHexToColor(), iconBold, 16.ToSp(Context));

                popup.Menu.FindItem(Resource.Id.menu_Tentative).SetTitle(spanString);


                icon = "\uF273";
                text = icon + "  " + Attend;
                spanString = new Android.Text.SpannableString(text);
                spanString.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor(), iconAwesome);
                spanString.SetStyleSpan(text, Attend, Android.Graphics.TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor(), iconBold, 16.ToSp(Context));

                popup.Menu.FindItem(Resource.Id.menu_Yes).SetTitle(spanString);
                popup.Menu.RemoveItem(Resource.Id.menu_Tentative);

                popup.MenuItemClick += ResponseMenuClicked;
                popup.Show();
            });
        }

        protected void ResponseMenuClicked(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod(nameof(ResponseMenuClicked), () =>
            {
                if (args.Item.ItemId == Resource.Id.menu_Decline)
                    DoDecline();
                else if (args.Item.ItemId == Resource.Id.menu_Yes)
                    _activity.NavigateToResponse(Data.Occasion);
                else if (args.Item.ItemId == Resource.Id.menu_Tentative)
                    _activity.NavigateToResponse(Data.Occasion);
            });
        }

        private void btnResponse_Click(object sender, EventArgs e)
        {
            PromptResponse();
        }
        #endregion
    }
}
