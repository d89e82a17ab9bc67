/*
 * A comment-list row that shows a localized "Load Previous" label and, when tapped, asks the
 * comments screen's view model to fetch more data. BindData runs one-time setup and stores the
 * owner as a CommentsActivity. The click handler reaches the view model through that stored
 * activity, so the row must be bound before it can be tapped. The handler passes OnGettingMore as
 * a callback, and that callback swaps the label to a loading text and back as the fetch state
 * changes.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{    
    public class CellCommentLoad : CoreCell<Comment>
    {
        #region Initialization

        /// <summary>
        /// Guards EnsureInitialized so the label text and the Click subscription happen once per
        /// cell instance. Without it, each rebind would attach another handler, and one tap would
        /// request more data several times.
        /// </summary>
        bool _initialized = false;

        public CellCommentLoad() :
                base("CellCommentLoad")
        {

        }

        public override int ResourceID { get { return Resource.Layout.cell_comment_load; } }

        #endregion

        #region Views

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        #endregion

        #region Members

        /// <summary>
        /// Set on every BindData by casting the owner. vwRoot_Click reaches the view model through
        /// this field.
        /// </summary>
        CommentsActivity _activity;

        #endregion

        void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                    return;

                _initialized = true;

                lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Sorting_LoadPrevious, "Load Previous");
                vwRoot.Click += vwRoot_Click;
            });
        }

        public override void BindData(object owner, Context context, Comment data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                _activity = owner as CommentsActivity;
            });
        }

        /// <summary>
        /// Handed to DoGetMoreData as its state callback. True shows the loading text and false
        /// restores the "Load Previous" text. It runs through ExecuteMethodOnMainThread because it
        /// changes a view.
        /// </summary>
        protected void OnGettingMore(bool gettingMore)
        {
            ExecuteMethodOnMainThread(nameof(OnGettingMore), () =>
            {
                if (gettingMore)
                {
                    lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.General_Loading, "Loading..");
                }
                else
                {
                    lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Sorting_LoadPrevious, "Load Previous");
                }
            });
        }

        #region Event

        void vwRoot_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), () =>
            {
                // Passes OnGettingMore so the view model can report the fetch state back to this
                // row's label.
                _activity.ViewModel.DoGetMoreData(true, OnGettingMore);
            });
        }

        #endregion
    }
}
