/*
 * Fallback search result cell that shows the result's ui_text, trimmed, in one label of the
 * cell_searchtext layout. BindData sets the initialized flag, stores the item as Data and writes
 * the label.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native.Droid
{
    public class CellSearchText : CoreCell<SearchResponseItem>
    {
        public override int ResourceID
        {
            get
            {
                return Resource.Layout.cell_searchtext;
            }
        }

        #region View Initializiation

        protected TextView lblText { get { return this.GetControl<TextView>(Resource.Id.searchtext_lblText); } }




        #endregion

        #region View Initiailization

        bool _initialized = false;

        /// <summary>
        /// Only flips the flag; nothing is wired up here, so calling it more than once has no
        /// further effect.
        /// </summary>
        void EnsureInitialized()
        {
            this.ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if(_initialized)
                {
                    return;
                }
                else
                {
                    _initialized = true;
                }
            });
        }




        #endregion


        public CellSearchText() : base(nameof(CellSearchText))
        {
            
        }

        public override void BindData(object owner, Context context, SearchResponseItem data)
        {
            this.ExecuteMethod(nameof(BindData), () =>
            {

                this.EnsureInitialized();
                // Data holds the whole result even though only ui_text is displayed.
                this.Data = data;

                lblText.Text = data.ui_text.TrimSafe();

            });
        }
    }
}
