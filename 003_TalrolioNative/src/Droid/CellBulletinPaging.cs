/*
 * Renders a list cell that shows the owner fragment's current and total pages, and lets the user
 * jump to the first, previous, next or last page. BindData reads paging state from the owner's
 * view model and enables each button by where the current page sits. It then colors each button by
 * that state and keeps the fragment for the click handlers. Click handlers are attached once, on
 * the first bind, and each one needs BindData to have already run with a StackFragment owner.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.Droid
{
    public class CellBulletinPaging : CoreCell<BulletinSection>
	{
        public CellBulletinPaging() : base("CellBulletinPaging") { }

        /// <summary>
        /// Each control property calls GetControl on every access instead of holding the view in a
        /// field.
        /// </summary>
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected TextView btnFirst { get { return GetControl<TextView>(Resource.Id.btnFirst); } }
        protected TextView btnLast { get { return GetControl<TextView>(Resource.Id.btnLast); } }
        protected TextView btnBack { get { return GetControl<TextView>(Resource.Id.btnBack); } }
        protected TextView btnForward { get { return GetControl<TextView>(Resource.Id.btnForward); } }

        public override int ResourceID { get { return Resource.Layout.cell_bulletin_paging; } }

        /// <summary>
        /// Keeps a rebound cell from attaching its click handlers again, which would make one tap
        /// change the page several times.
        /// </summary>
        bool _initialized;
        /// <summary>
        /// Owner fragment from the latest bind; the click handlers act on its view model and its
        /// ResetTable flag.
        /// </summary>
        StackFragment _fragment;

        void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", () =>
            {
                if (_initialized) return;
                _initialized = true;

                btnFirst.Click += btnFirst_Click;
                btnLast.Click += btnLast_Click;
                btnBack.Click += btnBack_Click;
                btnForward.Click += btnForward_Click;

            }, null);
        }

        public override void BindData(object owner, Context context, BulletinSection item)
        {
            ExecuteMethod("BindData", () =>
            {
                EnsureInitialized();

                Data = item;
                // The owner must be a StackFragment; any other type leaves _fragment null before
                // the paging lookup below.
                _fragment = owner as StackFragment;

                var paging = _fragment.ViewModel.Paging;
                // Example: on page 1 of 3, First and Back are disabled and Forward and Last are
                // enabled; on page 1 of 1, all four are disabled.
                btnFirst.Enabled = paging.current_page > 1;
                btnBack.Enabled = paging.current_page > 1;
                btnForward.Enabled = paging.current_page < paging.total_pages;
                btnLast.Enabled = paging.current_page < paging.total_pages;

                // Must follow the Enabled assignments, because ApplyColoring picks the color from
                // Enabled.
                ApplyColoring(btnFirst);
                ApplyColoring(btnBack);
                ApplyColoring(btnForward);
                ApplyColoring(btnLast);

                // Shows text such as "2 of 5".
                lblText.Text = string.Format("{0} of {1}", paging.current_page, paging.total_pages);
            }, null);
        }

        void ApplyColoring(TextView view)
        {
            ExecuteMethod("BindData", () =>
            {
                if (view.Enabled)
                {
                    view.SetTextColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else
                {
                    view.SetTextColor("#CCCCCC".ConvertHexToColor());
                }
            }, null);
        }

        private void vwRoot_Click(object sender, EventArgs e)
        {
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnBack_Click", () =>
            {
                // Back is only enabled above page 1, so an enabled tap requests a page of at least
                // 1.
                _fragment.ResetTable = true;
                _fragment.ViewModel.SetPage((int)_fragment.ViewModel.Paging.current_page - 1, true);
            }, null);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnFirst_Click", () =>
            {
                _fragment.ResetTable = true;
                _fragment.ViewModel.SetPage(1, true);
            }, null);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnLast_Click", () =>
            {
                _fragment.ResetTable = true;
                // Jumps straight to total_pages rather than stepping forward one page at a time.
                _fragment.ViewModel.SetPage((int)_fragment.ViewModel.Paging.total_pages, true);
            }, null);
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnForward_Click", () =>
            {
                _fragment.ResetTable = true;
                // Forward is only enabled below total_pages, so an enabled tap never requests a
                // page past the last one.
                _fragment.ViewModel.SetPage((int)_fragment.ViewModel.Paging.current_page + 1, true);
            }, null);
        }


    }
}
