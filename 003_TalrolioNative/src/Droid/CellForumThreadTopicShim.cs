/*
 * Lets a CellForumThread be used where a cell for a bare Thread is expected: the inner cell
 * created in the constructor supplies the layout id and view. Each bound Thread is wrapped in a
 * ForumItem before being passed on.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using System;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.ViewModel;

namespace Talrolio.Native.Droid
{
    public class CellForumThreadTopicShim : CoreCell<Thread>
    {
        #region Object Methods -----------------------------

        public CellForumThreadTopicShim() : base("CellForumThreadTopicShim")
        {
            _actualCell = new CellForumThread(false);
        }

        #endregion
        #region Properties -----------------------------

        private CellForumThread _actualCell;

        public override int ResourceID { get { return _actualCell.ResourceID; } }

        /// <summary>
        /// The view lives on the inner cell, so reading or setting it here reads or sets the inner
        /// cell's view.
        /// </summary>
        public override View View { get { return _actualCell.View; } set { _actualCell.View = value; } }
        public override Android.Content.Context Context 
        { 
            get
            {
                return base.Context;
            }
            set
            {
                // The context is stored on both cells so the shim's base and the inner cell agree
                // on it.
                base.Context = value;
                _actualCell.Context = value;
            }
        }

        #endregion
        #region Methods -----------------------------

        public override void BindData(object owner, Android.Content.Context context, Thread data)
        {
            this.ExecuteMethod("BindCellData", () =>
            {
                // A new ForumItem is built on each bind, with only its thread member filled.
                _actualCell.BindData(owner, context, new ForumItem { thread = data });
            });
        }

        #endregion
    }
}
