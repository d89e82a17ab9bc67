/*
 * Shows a forum item's plain text in a list cell: BindData stores the item as the cell's Data,
 * keeps the owner when it is a ForumFragment, and copies item.text into the label.
 */
using System;
using Android.Content;
using Android.Widget;
using Talrolio.Native.ViewModel;

namespace Talrolio.Native.Droid
{
    public class CellForumText : CoreCell<ForumItem>
    {
        bool _initialized;
        ForumFragment _activity;

        public CellForumText() : base("CellForumText") { }

        protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);
        protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);

        public override int ResourceID => Resource.Layout.CellForumText;

        /// <summary>
        /// The _initialized flag makes this run once per cell, even though BindData calls it again
        /// for every item the cell shows.
        /// </summary>
        void EnsureInitialized() => ExecuteMethod(() =>
        {
            if (_initialized)
                return;

            _initialized = true;
        });

        public override void BindData(object owner, Context context, ForumItem item) => ExecuteMethod(() =>
        {
            EnsureInitialized();
            Data = item;

            _activity = owner as ForumFragment;

            lblText.Text = item.text;
        });

        void vwRoot_Click(object sender, EventArgs e)
        {

        }
    }
}
