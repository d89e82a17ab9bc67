/*
 * Shows one answer of a grid-rank question as a tappable tile in an adapter list. The constructor
 * stores a requested size, and OnViewCreatedOrConverted applies it to the row view each time the
 * view is created or recycled. BindData stores the column, captures the owning fragment, attaches
 * the click handler once, and sets the selected or unselected style. A tap goes from vwMain_Click
 * through SelectValue to the fragment's SelectGridRank with the bound column, so BindData must run
 * before the first click can do anything.
 */
using System;
using Android.Content;
using Android.Views;
using Talrolio.Native.Droid.Activities.Suzy;
using Talrolio.Native.ViewModel.Suzy;
using Talrolio.SDK;

namespace Talrolio.Native.Droid.Cells.Suzy
{
    public class SuzyCellGridRankValue : CoreCell<SuzyActionColumn>
    {
        #region Ivars

        /// <summary>
        /// Guards the one-time click subscription. Cells are rebound for many positions, and
        /// subscribing on every bind would stack handlers so that one tap fired SelectGridRank
        /// several times.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Set from the owner on each bind through a soft cast, so it is null when the owner is not
        /// a SuzyActionFragment.
        /// </summary>
        private SuzyActionFragment _fragment;

        #endregion

        #region Constructors

        /// <summary>
        /// A width of zero or less turns resizing off in OnViewCreatedOrConverted. The height is
        /// applied only together with a positive width.
        /// </summary>
        public SuzyCellGridRankValue(int desiredWidth, int desiredHeight) : base(nameof(SuzyCellGridRankValue))
        {
            DesiredWidth = desiredWidth;
            DesiredHeight = desiredHeight;
        }

        #endregion

        #region Properties

        public override int ResourceID
        {
            get
            {
                return Resource.Layout.SuzyCellGridRankValue;
            }
        }

        public int DesiredWidth
        {
            get;
            set;
        }

        public int DesiredHeight
        {
            get;
            set;
        }

        #endregion

        #region Outlets

        protected Android.Widget.RelativeLayout vwMain
        {
            get
            {
                return this.GetControl<Android.Widget.RelativeLayout>(Resource.Id.vwMain);
            }
        }

        protected Android.Widget.TextView lblValue
        {
            get
            {
                return this.GetControl<Android.Widget.TextView>(Resource.Id.lblValue);
            }
        }

        #endregion

        #region Methods

        public override void OnViewCreatedOrConverted(IArrayAdapter adapter, int position, Android.Views.View view)
        {
            ExecuteMethod(nameof(OnViewCreatedOrConverted), () =>
            {
                base.OnViewCreatedOrConverted(adapter, position, view);

                // adjust size if required
                if (DesiredWidth > 0)
                {
                    // Only the width is compared. For example, a recycled view already 120 wide
                    // with DesiredWidth 120 keeps its parameters, including its current height,
                    // and no relayout is requested.
                    if (view.LayoutParameters == null || view.LayoutParameters.Width != DesiredWidth)
                    {
                        view.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(DesiredWidth, DesiredHeight);

                        // A layout request is made only outside the adapter's measuring pass.
                        if (!adapter.IsMeasuring)
                        {
                            View.RequestLayout();
                        }
                    }
                }
            });
        }

        protected void EnsureInitialized(object owner, Context context)
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;

                _initialized = true;

                vwMain.Click += vwMain_Click;
            });
        }

        public override void BindData(object owner, Context context, SuzyActionColumn item)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                // Data is assigned before the handler is attached, so SelectValue always finds the
                // item that is on screen.
                Data = item;

                _fragment = owner as SuzyActionFragment;

                EnsureInitialized(owner, context);
                lblValue.Text = item.gridItem.answer_text;

                // Both branches set the text colour and the background, so a recycled tile never
                // keeps the previous item's selection look.
                if (Data.is_selected)
                {
                    lblValue.SetTextColor(_ViewExtensions.ConvertHexToColor("#434343"));
                    vwMain.SetBackgroundResource(Resource.Drawable.shape_rounded_rect_white);
                }
                else
                {
                    lblValue.SetTextColor(Android.Graphics.Color.Black);
                    vwMain.SetBackgroundResource(Resource.Drawable.shape_rounded_rect_surface);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the handler that EnsureInitialized attached.
                vwMain.Click -= vwMain_Click;
            }

            base.Dispose(disposing);
        }

        protected void SelectValue()
        {
            ExecuteMethod(nameof(SelectValue), () =>
            {
                // Passes Data, the column from the last bind, so after recycling a tap acts on the
                // item now shown.
                _fragment.SelectGridRank(Data);
            });
        }

        protected void vwMain_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwMain_Click), () =>
            {
                SelectValue();
            });
        }

        #endregion
    }
}
