/*
 * Draws one category chip in the search screen's horizontal filter strip and sends taps back to
 * the activity. BindData stores the filter and the owning SearchActivity, wires the click handler
 * once, and sets the label with an optional count. It highlights the chip when the chip's mode
 * equals the view model's current mode. A tap calls OnCategorySelected on that activity with the
 * bound filter.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;

using Talrolio.SDK;
using Talrolio;
using Talrolio.SDK.Models;
using Java.Interop;


namespace Talrolio.Native.Droid
{
    public class CellSearchFilter : CoreViewHolderCell<SearchViewModel.ViewFilter>
    {

        public CellSearchFilter() : base(nameof(CellSearchFilter))
        {
            
        }

        /// <summary>
        /// Set on every bind from the owner argument. Both the selection check and the click
        /// handler read it, so the owner must be a SearchActivity or those lines hit a null
        /// reference.
        /// </summary>
        private SearchActivity _owner;

  
        #region View Initializiation

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.searchfilter_lblText); } }

        protected LinearLayout vwContainer { get { return this.GetControl<LinearLayout>(Resource.Id.searchfilter_vwContainer); } }

        protected LinearLayout vwRoot { get { return this.GetControl<LinearLayout>(Resource.Id.cellsearchfilter_vwRoot); } }

        public override void OnViewCreated(View view)
        {
            this.ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view);
            });
        }


		public override void BindData(object owner, Context context, SearchViewModel.ViewFilter data)
        {
			this.ExecuteMethod ("BindData", () => {

				this.Data = data;
                _owner = owner as SearchActivity;
				this.EnsureInitialized(owner, context);

                // Example: text "Remarks" with count "3" shows "Remarks (3)"; a null or empty
                // count shows just "Remarks".
                if (!string.IsNullOrEmpty(data.count))
                {
                    this.lblText.Text = string.Format("{0} ({1})", data.text, data.count);
                }
                else
                {
                    this.lblText.Text = data.text;
                }

                // Selection is recomputed only on bind, so after a mode change the chips must be
                // rebound to move the highlight.
                var selected = data.mode == _owner.ViewModel.Mode;
                if (selected)
                {
                    vwContainer.Selected = true;
                    lblText.SetTextColor(_ViewExtensions.ConvertHexToColor(CoreAssumptions.COLOR_Inactive));
                }
                else
                {
                    vwContainer.Selected = false;
                    lblText.SetTextColor(Color.White);

                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.vwRoot.Click -= vwRoot_Click;
            }


            base.Dispose(disposing);
        }
        #endregion

        #region View Initiailization

        /// <summary>
        /// Guards the Click subscription. A cell can be bound more than once, and without this flag
        /// each bind would add another handler, so one tap would call OnCategorySelected several
        /// times.
        /// </summary>
        bool _initialized = false;

		protected void EnsureInitialized(object owner, Context context)
        {
			this.ExecuteMethod ("EnsureInitialized", () => {

                if(_initialized)
                {
                    return;
                }
                _initialized = true;


                this.vwRoot.Click += vwRoot_Click;
			});
		}
       

        protected void vwRoot_Click(object sender, EventArgs e)
        {
            this.ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                _owner.OnCategorySelected(this.Data);
            });
        }



        #endregion

    }
}
