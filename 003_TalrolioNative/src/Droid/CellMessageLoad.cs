/*
 * Renders the "Load Previous" row at the head of a conversation list. Tapping it asks the owning
 * ConversationActivity's view model for more data and passes OnGettingMore as the progress
 * callback, which swaps the label between the loading text and the load-previous text. The label
 * and the click handler are set once in EnsureInitialized. BindData only records the activity and
 * does not store the message.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;
using System;

namespace Talrolio.Native.Droid
{
    public class CellMessageLoad : CoreCell<Message>
    {
        private bool _initialized = false;
        private ConversationActivity _activity;

        public CellMessageLoad() : base("CellMessageLoad")
        {
        }

        public override int ResourceID { get { return Resource.Layout.CELL_MESSAGE_LOAD; } }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        void EnsureInitialized()
        {
            ExecuteMethod("EnsureInitialized", delegate
            {
                if (_initialized)
                    return;

                _initialized = true;

                // Sets the starting label once here, because BindData never sets the text again.
                lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");
                vwRoot.Click += vwRoot_Click;
            });
        }

        public override void BindData(object owner, Context context, Message data)
        {
            base.ExecuteMethod("BindData", delegate
            {
                EnsureInitialized();
                // The click handler reaches the view model through this activity.
                _activity = owner as ConversationActivity;
            });
        }

        protected void OnGettingMore(bool gettingMore)
        {
            // Runs the label change through ExecuteMethodOnMainThread, because this method is
            // handed to DoGetMoreData as a callback rather than called from the view.
            ExecuteMethodOnMainThread("OnGettingMore", delegate
            {
                if (gettingMore)
                {
                    lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading..");
                }
                else
                {
                    lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.LoadPrevious, "Load Previous");
                }
            });
        }

        void vwRoot_Click(object sender, EventArgs e)
        {
            base.ExecuteMethod("vwRoot_Click", delegate
            {
                // OnGettingMore goes in as the callback, so the label reflects the load that this
                // tap starts.
                _activity.ViewModel.DoGetMoreData(true, OnGettingMore);
            });
        }
    }
}
