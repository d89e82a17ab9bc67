using System;
using System.Linq;
using System.Reactive.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Runtime;


using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Newtonsoft.Json;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", Theme = "@style/Theme.Talrolio", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OccasionResponseActivity : BaseActivity, IOccasionResponseView
    {
        #region Stock Route
        public class RouteInfo
        {
            public Occasion Occasion { get; set; }
            public FactionPublic Faction { get; set; }
        }

        public static RouteInfo CreateRoute(FactionPublic faction, Occasion occasion)
        {
            return new RouteInfo
            {
                Faction = faction,
                Occasion = occasion
            };
        }
        #endregion

        #region Properties
        int _itemRequestCode = 84;

        OccasionItem _inventoryHeightTracker = new OccasionItem();
        OccasionItem _delegateHeightTracker = new OccasionItem();

        public RouteInfo Route { get; set; }
        public OccasionResponseViewModel ViewModel { get; set; }
        public CoreArrayAdapter<OccasionItem> InventoryAdapter { get; set; }
        public CoreArrayAdapter<OccasionUIModel, CellOccasionDelegate> DelegateAdapter { get; set; }
        #endregion

        #region Native Properties
        protected TextView lblHeader => GetControl<TextView>(Resource.Id.lblHeader);
        protected TextView btnClose => GetControl<TextView>(Resource.Id.btnClose);
        protected TextView btnSelect => GetControl<TextView>(Resource.Id.btnSelect);
        protected TextView lblMyNotes => GetControl<TextView>(Resource.Id.lblMyNotes);
        protected TextView lblAttendees => GetControl<TextView>(Resource.Id.lblAttendees);
        protected TextView lblMyInventory => GetControl<TextView>(Resource.Id.lblMyInventory);
        protected TextView lblIncludingSelf => GetControl<TextView>(Resource.Id.lblIncludingSelf);
        protected TextView lblDelegateHeader => GetControl<TextView>(Resource.Id.lblDelegateHeader);
        protected TextView lblDelegateNotice => GetControl<TextView>(Resource.Id.lblDelegateNotice);

        protected Button btnAttend => GetControl<Button>(Resource.Id.btnAttend);
        protected Button btnDecline => GetControl<Button>(Resource.Id.btnDecline);
        protected Button btnTentative => GetControl<Button>(Resource.Id.btnTentative);
        protected EditText txtNotes => GetControl<EditText>(Resource.Id.txtNotes);
        protected Spinner txtAttendees => GetControl<Spinner>(Resource.Id.txtAttendees);

        protected LinearLayout vwInventory => GetControl<LinearLayout>(Resource.Id.vwInventory);
        protected LinearLayout vwAttendees => GetControl<LinearLayout>(Resource.Id.vwAttendees);
        protected ListView lvInventory => GetControl<ListView>(Resource.Id.lvInventory);
        protected ListView lvDelegates => GetControl<ListView>(Resource.Id.lvDelegates);
        protected LinearLayout vwDelegates => GetControl<LinearLayout>(Resource.Id.vwDelegates);
        #endregion

        #region Constructors
        public OccasionResponseActivity()
            : base(nameof(OccasionResponseActivity))
        {

        }
        #endregion

        #region Activity Overrides
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnCreate), () =>
            {
                base.OnCreate(savedInstanceState);

                Route = this.GetRoute<RouteInfo>();
                this.ViewModel = new OccasionResponseViewModel(this, Route.Faction, Route.Occasion);

                this.SetContentView(Resource.Layout.activity_occasion_response);

                btnClose.Click += btnClose_Click;

                lblHeader.Text = ViewModel.Text_Title;
                lblDelegateHeader.Text = ViewModel.Text_DelegateHeader;
                lblDelegateNotice.Text = ViewModel.Text_DelegateNotice;
                lblMyNotes.Text = ViewModel.Text_MyNote;
                lblAttendees.Text = ViewModel.Text_Attendees;
                lblMyInventory.Text = ViewModel.Text_MyInventory;
                lblIncludingSelf.Text = ViewModel.Text_IncludingSelf;
                btnAttend.Text = ViewModel.Text_Attend;
                btnDecline.Text = ViewModel.Text_Decline;
                btnTentative.Text = ViewModel.Text_Tentative;

                var icon = "\uF274";
                var text = icon + "  " + ViewModel.Text_Attend;
                var spanString1 = new Android.Text.SpannableString(text);
                spanString1.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, Android.Graphics.Color.Transparent, FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME));
                btnAttend.TextFormatted = spanString1;

                icon = "\uF273";
                text = icon + "  " + ViewModel.Text_Decline;
                spanString1 = new Android.Text.SpannableString(text);
                spanString1.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, Android.Graphics.Color.Transparent, FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME));
                btnDecline.TextFormatted = spanString1;

                icon = "\uF133";
                text = icon + "  " + ViewModel.Text_Tentative;
                spanString1 = new Android.Text.SpannableString(text);
                spanString1.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, Android.Graphics.Color.Transparent, FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME));
                btnTentative.TextFormatted = spanString1;

                icon = "\uF105";
                text = ViewModel.Text_Select + "  " + icon;
                spanString1 = new Android.Text.SpannableString(text);
                spanString1.SetStyleSpan(text, icon, Android.Graphics.TypefaceStyle.Normal, Android.Graphics.Color.Transparent, FontLoader.GetFont(Assets, CoreAssumptions.FONT_AWESOME));
                btnSelect.TextFormatted = spanString1;

                if (ViewModel.Occasion.items_enabled != true)
                    vwInventory.SetGone(true);

                if (ViewModel.Occasion.track_guests == false)
                    vwAttendees.SetGone(true);

                OnReturnDismiss(txtNotes);

                btnSelect.Click += btnSelect_Click;
                btnAttend.Click += btnAttend_Click;
                btnDecline.Click += btnDecline_Click;
                btnTentative.Click += btnTentative_Click;

                if (ViewModel.Occasion.track_guests == true)
                {
                    txtAttendees.Adapter = new ArrayAdapter<IDPair>(this, Resource.Layout.cell_select_dialog_single_choice, ViewModel.AttendeeCounts.ToArray());
                    (txtAttendees.Adapter as ArrayAdapter<IDPair>).SetDropDownViewResource(Resource.Layout.cell_spinner_item);

                    txtAttendees.ItemSelected += txtAttendees_ItemSelected;
                }

                SetResult(Result.Canceled);

                ViewModel.Start();
            });
        }

        protected override void OnResume()
        {
            ExecuteMethod(nameof(OnResume), () =>
            {
                base.OnResume();
                ViewModel.OnAppear();
            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.OverridePendingTransitionDefault(Resource.Animation.slide_hold, Resource.Animation.slide_sdown);
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            ExecuteMethod(nameof(OnActivityResult), () =>
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode != Result.Ok)
                    return;

                if (requestCode == _itemRequestCode)
                {
                    var itemString = data.GetStringExtra("item_json");
                    if (!string.IsNullOrEmpty(itemString))
                    {
                        var item = JsonConvert.DeserializeObject<OccasionItem>(itemString);
                        ViewModel.ClaimItem(item);
                    }
                }
            });
        }
        #endregion

        #region OccasionResponseView Implementation
        public void BindData()
        {
            ExecuteMethodOnMainThread(nameof(BindData), () =>
            {
                var myInventory = ViewModel.Text_MyInventory;
                if (ViewModel.Occasion.items_max > 0)
                {
                    var inventory = 0;
                    if (ViewModel.Response.claimed_items != null)
                        inventory = ViewModel.Response.claimed_items.Count;

                    myInventory = myInventory + " " + string.Format(ViewModel.Text_OfFormat, inventory, ViewModel.Occasion.items_max);
                }
                lblMyInventory.Text = myInventory;

                txtNotes.Text = ViewModel.Response.response_note;

                var selectIndex = -1;
                if (ViewModel.AttendeeCounts != null)
                    selectIndex = ViewModel.AttendeeCounts.FindIndex(x => x.id == ViewModel.Response.attending_count.ToString());

                if (selectIndex > -1)
                    txtAttendees.SetSelection(selectIndex);

           if (DelegateAdapter == null)
           {
                DelegateAdapter = new CoreArrayAdapter<OccasionUIModel, CellOccasionDelegate>(this, this, ViewModel.Delegates);
                lvDelegates.Adapter = DelegateAdapter;
           }
           else
           {
                DelegateAdapter.ReplaceData(ViewModel.Delegates);
                DelegateAdapter.NotifyDataSetChanged();
           }

                vwDelegates.SetGone(ViewModel.Delegates.Count == 0);

                _delegateHeightTracker.TagClear();
                DelegateAdapter.ExpandToWrapContent(lvDelegates, _delegateHeightTracker);




                if (InventoryAdapter == null)
                {
                    InventoryAdapter = new CoreArrayAdapter<OccasionItem>(this, this, ViewModel.ClaimedItems, CellCreate, CellGetType);
                    lvInventory.Adapter = InventoryAdapter;
                }
                else
                {
                    InventoryAdapter.ReplaceData(ViewModel.ClaimedItems);
                    InventoryAdapter.NotifyDataSetChanged();
                }

                _inventoryHeightTracker.TagClear();
                InventoryAdapter.ExpandToWrapContent(lvInventory, _inventoryHeightTracker);
            });
        }

        private CoreCell<OccasionItem> CellCreate(int position, View convertView, ViewGroup parent)
        {
            return ExecuteFunction<CoreCell<OccasionItem>>(nameof(CellCreate), () =>
            {
                var item = ViewModel.ClaimedItems[position];
                switch (item.ui_token)
                {
                    case "text":
                        return new CellOccasionItemEmpty();
                    default:
                        return new CellOccasionDetailClaimed();
                }
            });
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction<Type>(nameof(CellGetType), () =>
            {
                var item = ViewModel.ClaimedItems[position];
                switch (item.ui_token)
                {
                    case "text":
                        return typeof(CellOccasionItemEmpty);
                    default:
                        return typeof(CellOccasionDetailClaimed);
                }
            });
        }

        protected void DoSubmit(AttendingType type)
        {
            ExecuteMethodAsync(nameof(DoSubmit), async () =>
            {
                try
                {
                    ViewModel.Response.response_note = txtNotes.Text;
                    var warning = ViewModel.ValidateResponse(type);
                    if (!string.IsNullOrEmpty(warning))
                    {
                        ShowWarning(warning);
                        return;
                    }

                    HUD.Show(this, ViewModel.Text_General_Sending);
                    var result = await ViewModel.SubmitResponse(type);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        SetResult(Result.Ok);
                        FinishWithAnimation(Resource.Animation.slide_hold, Resource.Animation.slide_sdown);
                    }
                    else
                        HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 2500);
                }
                catch (Exception ex)
                {
                    LogError(ex);
                    HUD.ShowErrorWithStatus(this, ex.Message, 1800);
                }
            });
        }

        public void ShowWarning(string message)
        {
            ExecuteMethodOnMainThread(nameof(ShowWarning), () =>
            {
                HUD.ShowErrorWithStatus(this, message, 2500);
            });
        }
        #endregion

        #region Methods
        protected void SelectInventory()
        {
            ExecuteMethod(nameof(SelectInventory), () =>
            {
                var route = OccasionItemsActivity.CreateRoute(this.ViewModel.Faction, this.ViewModel.Occasion, this.ViewModel.Response);
                this.StartActivityForResult<OccasionItemsActivity, OccasionItemsActivity.RouteInfo>(route, _itemRequestCode);
            });
        }
        #endregion

        #region Event Wiring

        private void txtAttendees_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ExecuteMethod(nameof(txtAttendees_ItemSelected), () =>
            {
                var adapter = txtAttendees;
                var pair = this.ViewModel.AttendeeCounts[adapter.SelectedItemPosition];
                if (pair != null)
                {
                    this.ViewModel.Response.attending_count = Int32.Parse(pair.id);
                }
            });
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnSelect_Click), () =>
            {
                SelectInventory();
            });
        }

        private void btnAttend_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnAttend_Click), () =>
            {
                DoSubmit(AttendingType.Attending);
            });
        }

        private void btnDecline_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnDecline_Click), () =>
            {
                DoSubmit(AttendingType.Declined);
            });
        }

        private void btnTentative_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnTentative_Click), () =>
            {
                DoSubmit(AttendingType.Tentative);
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnClose_Click), () =>
            {
                FinishWithAnimation(Resource.Animation.slide_hold, Resource.Animation.slide_sdown);
            });
        }
        #endregion
    }
}
