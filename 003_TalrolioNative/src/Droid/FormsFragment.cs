/*
 * Shows a faction's forms in a pull-to-refresh, infinitely scrolling list, with three filter tabs
 * (pending, current, past) and a menu that opens the forms-available screen. OnViewCreated creates
 * a FormsViewModel with this fragment as its IFormView. The view model then pushes results back
 * through BindData, AddData and OnDataRefreshing, and each of these runs on the main thread. Only
 * the pager's first page starts loading at view creation; other pages start the first time
 * OnMadeVisibleInPager fires, and OnResume forwards OnAppear only after that start. The list
 * adapter wraps the view model's Data list, and the row type for each form is chosen from its
 * ui_token.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.Droid;
using Talrolio.Native.Droid.Core.Controls;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class FormsFragment : BaseFragment, IFormView
    {

        /// <summary>
        /// The faction is kept as RouteData until OnViewCreated builds the view model.
        /// containerPosition decides whether loading begins as soon as the view exists.
        /// </summary>
        public FormsFragment(FactionPublic faction, int containerPosition) : base("FormsFragment")
        {
            ContainerPosition = containerPosition;
            RouteData = faction;
        }

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);
        protected CoreSwipeRefreshLayout srlRefresh => GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh);

        protected TextView lblPending => GetControl<TextView>(Resource.Id.lblPending);
        protected TextView lblPendingIcon => GetControl<TextView>(Resource.Id.lblPendingIcon);
        protected LinearLayout vwPending => GetControl<LinearLayout>(Resource.Id.vwPending);

        protected TextView lblCurrent => GetControl<TextView>(Resource.Id.lblCurrent);
        protected TextView lblCurrentIcon => GetControl<TextView>(Resource.Id.lblCurrentIcon);
        protected LinearLayout vwCurrent => GetControl<LinearLayout>(Resource.Id.vwCurrent);

        protected TextView lblPast => GetControl<TextView>(Resource.Id.lblPast);
        protected TextView lblPastIcon => GetControl<TextView>(Resource.Id.lblPastIcon);
        protected LinearLayout vwPast => GetControl<LinearLayout>(Resource.Id.vwPast);

        protected TextView lblMore => GetControl<TextView>(Resource.Id.lblMore);
        protected LinearLayout lblMoreContainer => GetControl<LinearLayout>(Resource.Id.lblMoreContainer);

        /// <summary>
        /// Records that ViewModel.Start has run, so this fragment instance calls Start at most once
        /// even though OnViewCreated and OnMadeVisibleInPager can both trigger it. It also keeps
        /// OnAppear from reaching a view model that has not started.
        /// </summary>
        bool _hasStarted = false;

        public int ContainerPosition { get; set; }
        public FactionPublic RouteData { get; set; }

        public FormsViewModel ViewModel { get; set; }
        public CoreArrayAdapter<Form> ListAdapter { get; set; }

        public override void ScrollToTop()
        {
            ExecuteMethod("ScrollToTop", () =>
            {
                lvData.SmoothScrollToPosition(0);
            });
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction("OnCreateView", () =>
            {
                // Inflated without a parent; the fragment manager attaches the returned view.
                return inflater.Inflate(Resource.Layout.FormsFragment, null);
            });
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod("OnViewCreated", () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                // Create View Model and Set Up
                ViewModel = new FormsViewModel(this, RouteData);
                // Set Up Updates
                InitializeInfiniteScroll(ViewModel, srlRefresh, lvData);
                // UI Refresh
                srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;
                // Localization
                lblPending.Text = ViewModel.Text_Pending;
                lblCurrent.Text = ViewModel.Text_Current;
                lblPast.Text = ViewModel.Text_Past;
                vwPast.Click += vwPast_Click;
                vwCurrent.Click += vwCurrent_Click;
                vwPending.Click += vwPending_Click;
                lblMore.Click += lblMore_Click;
                // Paints the tab highlight for the view model's initial filter. On first creation
                // the adapter is still null, so nothing is cleared.
                RenderFilter(true);
                if (ContainerPosition == 0)
                {
                    // If it is the visible container, we need to get the ball rolling
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }

        public override void OnResume()
        {
            ExecuteMethod("OnResume", () =>
            {
                base.OnResume();
                if (_hasStarted)
                {
                    ViewModel.OnAppear();
                }
            });
        }

        public override void OnDestroyView()
        {
            // Detaches the handlers and drops the adapter along with the view. The next BindData
            // or AddData then builds a fresh adapter for the new ListView instead of updating one
            // tied to the destroyed list.
            vwPast.Click -= vwPast_Click;
            vwCurrent.Click -= vwCurrent_Click;
            vwPending.Click -= vwPending_Click;
            lblMore.Click -= lblMore_Click;
            ListAdapter = null;
            base.OnDestroyView();

        }

        public override void OnMadeVisibleInPager()
        {
            ExecuteMethod("OnMadeVisibleInPager", () =>
            {
                base.OnMadeVisibleInPager();
                // Pages other than the first wait until the user swipes to them before their first
                // load.
                if (!_hasStarted)
                {
                    ViewModel.Start();
                    _hasStarted = true;
                }
            });
        }


        /* START INTERFACE */

        public void BindData(bool live_data, List<Form> data)
        {
            ExecuteMethodOnMainThread("BindData", () =>
            {
                // The first delivery creates the adapter over the view model's own list instead of
                // the data argument. Later deliveries replace the adapter contents with the passed
                // list and notify the ListView.
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Form>(this, Activity, ViewModel.Data, CellCreate, CellGetType); // Note the full ViewModel.Data reference
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    // No need to same an extender - the arraylist is the same reference
                    ListAdapter.ReplaceData(data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void AddData(List<Form> data)
        {
            ExecuteMethodOnMainThread("AddData", () =>
            {
                if (ListAdapter == null)
                {
                    ListAdapter = new CoreArrayAdapter<Form>(this, Activity, ViewModel.Data, CellCreate, CellGetType); // Note the full ViewModel.Data reference
                    lvData.Adapter = ListAdapter;
                }
                else
                {
                    // Unlike BindData, this reloads the adapter from the whole ViewModel.Data list
                    // rather than from the page passed in.
                    ListAdapter.ReplaceData(ViewModel.Data);
                    ListAdapter.NotifyDataSetChanged();
                }
            });
        }

        public void OnDataRefreshing(bool refreshing)
        {
            ExecuteMethodOnMainThread("OnDataRefreshing", () =>
            {
                srlRefresh.Refreshing = refreshing;
            });
        }

        /// <summary>
        /// Empty: this fragment shows no indicator while more rows load.
        /// </summary>
        public void OnDataGettingMore(bool gettingMore)
        {
            // nothing
        }

        /* END INTERFACE */

        CoreCell<Form> CellCreate(int position, View convertView, ViewGroup parent)
        {
            // A form whose ui_token is "text" gets CellFormText; any other value gets CellForm.
            // CellGetType applies the same test, so the type it reports for a position matches the
            // cell created here.
            return ExecuteFunction("CellCreate", () =>
            {
                var form = ViewModel.Data[position];
                if (form.ui_token == "text")
                {
                    return new CellFormText();
                }
                else
                {
                    return new CellForm();
                }
            });
        }

        private Type CellGetType(int position)
        {
            return ExecuteFunction("CellGetType", () =>
            {
                var form = ViewModel.Data[position];
                if (form.ui_token == "text")
                {
                    return typeof(CellFormText);
                }
                else
                {
                    return typeof(CellForm);
                }
            });
        }

        public void RenderFilter(bool clearData)
        {
            ExecuteMethod("RenderFilter", () =>
            {
                // With clearData the list is emptied immediately, so rows from the old filter
                // disappear as soon as the filter changes.
                if (clearData)
                {
                    // Clear Data
                    if (ListAdapter != null)
                    {
                        ListAdapter.ReplaceData(new List<Form>());
                        ListAdapter.NotifyDataSetChanged();
                    }
                }
                // Highlight the one, grey out the rest
                switch (ViewModel.Filter)
                {
                    case FormsViewModel.FormFilter.Pending:
                        vwPending.Selected = true;
                        vwCurrent.Selected = false;
                        vwPast.Selected = false;
                        lblPending.SetTextColor(Color.White);
                        lblCurrent.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblPast.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblPendingIcon.SetTextColor(Color.White);
                        lblCurrentIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblPastIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        break;
                    case FormsViewModel.FormFilter.Current:
                        vwPending.Selected = false;
                        vwCurrent.Selected = true;
                        vwPast.Selected = false;
                        lblPending.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblCurrent.SetTextColor(Color.White);
                        lblPast.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblPendingIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblCurrentIcon.SetTextColor(Color.White);
                        lblPastIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        break;
                    case FormsViewModel.FormFilter.Past:
                        vwPending.Selected = false;
                        vwCurrent.Selected = false;
                        vwPast.Selected = true;
                        lblPending.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblCurrent.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblPast.SetTextColor(Color.White);
                        lblPendingIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblCurrentIcon.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                        lblPastIcon.SetTextColor(Color.White);
                        break;
                }
            });

        }

        protected void ShowBrowseMore()
        {
            ExecuteMethod("ShowBrowseMore", () =>
            {
                // Shows a popup from a blank menu whose footer item gets a styled title. The title
                // is an icon glyph, two spaces and the generate-form text. Style spans give the
                // glyph the icon font and a text portion a bold 16sp style, both in the active
                // color.
                var menu = new PopupMenu(Context, lblMore);
                menu.Inflate(Resource.Menu.menu_blank);
                var fontIcon = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_AWESOME);
                var fontBold = FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_BOLD);
                var iconGenerateForm = "\uF298";
                var titleGenerateForm = iconGenerateForm + "  " + ViewModel.Text_GenerateForm;
                var str = new Android.Text.SpannableString(titleGenerateForm);
                str.SetStyleSpan(titleGenerateForm, iconGenerateForm, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontIcon);
                str.SetStyleSpan(titleGenerateForm, ViewModel.Text_General_WritePost, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor(), fontBold, 16.ToSp(Context));
                menu.Menu.FindItem(Resource.Id.mniFooter).SetTitle(str);
                menu.MenuItemClick += OnBrowseMoreSelected;
                menu.Show();
            });
        }

        protected void OnBrowseMoreSelected(object sender, PopupMenu.MenuItemClickEventArgs args)
        {
            ExecuteMethod("OnBrowseMoreSelected", () =>
            {
                if (args.Item.ItemId == Resource.Id.mniFooter)
                {
                    // Picking the footer item opens the forms-available screen for the view
                    // model's faction, sliding up.
                    var route = FormsAvailableActivity.CreateRoute(ViewModel.Faction);
                    this.StartActivity<FormsAvailableActivity, FormsAvailableActivity.RouteInfo>(route, true, Resource.Animation.slide_in_up, Resource.Animation.slide_out_none);
                }
            });
        }

        private void RefreshLayout_RefreshRequested()
        {
            ExecuteMethodOnMainThread("RefreshLayout_RefreshRequested", () =>
            {
                // A pull gesture asks the view model for a full reload, dispatched on the main
                // thread.
                ViewModel.DoRefreshData(true);
            });
        }

        private void vwPending_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwPending_Click), () =>
            {
                // Tab taps only set the filter on the view model; the tab highlight is repainted
                // in RenderFilter, not here.
                ViewModel.SetFilter(FormsViewModel.FormFilter.Pending, true);
            });
        }

        private void vwCurrent_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwCurrent_Click), () =>
            {
                ViewModel.SetFilter(FormsViewModel.FormFilter.Current, true);
            });
        }

        private void vwPast_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwPast_Click), () =>
            {
                ViewModel.SetFilter(FormsViewModel.FormFilter.Past, true);
            });
        }

        private void lblMore_Click(object sender, EventArgs e)
        {
            ShowBrowseMore();
        }
    }
}
