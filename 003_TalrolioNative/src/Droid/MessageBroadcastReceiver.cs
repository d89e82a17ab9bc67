/*
 * Turns a new-message broadcast into a popup at the top of an Activity. OnReceive reads a faction
 * id and a conversation id from the intent extras, and ProcessNewMessage fetches that
 * conversation. If the fetch succeeds and there is a latest message, ShowMessagePopup shows the
 * message text with an avatar or an icon. Tapping the popup dismisses it and opens
 * DashboardActivity with the broadcast's "initValues" bundle. If it is not tapped, the popup fades
 * out after 5.5 seconds and is then dismissed.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    public class MessageBroadcastReceiver : BroadcastReceiver
    {
        /// <summary>
        /// The intent filter action name and the two extra keys this receiver reads: "push" holds
        /// the conversation id and "faction_id" holds the faction id.
        /// </summary>
        public const string FILTER = "hvn_message";
        public const string ARGUMENT = "push";
        public const string ROUTE = "faction_id";

        public MessageBroadcastReceiver(Activity context)
        {
            Context = context;
        }

        public Activity Context { get; set; }

        public override void OnReceive(Context context, Intent broadCastIntent)
        {
            CoreUtility.ExecuteMethod("OnReceive", delegate
            {
                // Without a host Activity there is nowhere to show a popup, so the broadcast is
                // ignored.
                if (Context != null)
                {
                    var conversation_id = broadCastIntent.GetStringExtra(ARGUMENT);
                    var faction_id = broadCastIntent.GetStringExtra(ROUTE);
                    ProcessNewMessage(faction_id, conversation_id, broadCastIntent);
                }
            });
        }

        public void ProcessNewMessage(string faction_id, string conversation_id, Intent broadCastIntent)
        {
            CoreUtility.ExecuteMethod("ProcessNewMessage", delegate
            {
                try
                {
                    // Both ids must be in Guid format; if either is not, the constructor throws,
                    // and the failure is logged by the catch below.
                    Container.TalrolioApp.ConversationGetAsync(new Guid(faction_id), new Guid(conversation_id))
                     .ContinueWith(delegate (System.Threading.Tasks.Task<ItemResult<Conversation>> data)
                     {
                         // A popup appears only for a successful result that has a latest message;
                         // the popup reads its text and avatar from that message.
                         if (data.Result != null && data.Result.IsSuccess() && data.Result.item.latest_message != null)
                         {
                             ShowMessagePopup(broadCastIntent, data.Result.item);
                         }
                     });
                }
                catch (Exception ex)
                {
                    Container.Track.LogError(ex, string.Empty);
                }
            });
        }

        public void ShowMessagePopup(Intent broadCastIntent, Conversation data)
        {
            CoreUtility.ExecuteMethod("ShowMessagePopup", delegate
            {
                // All view work runs on the Activity's UI thread, since the fetch continuation may
                // run elsewhere.
                Context.RunOnUiThread(() => 
                {
                    try
                    {
                        var parentView = Context.LayoutInflater.Inflate(Resource.Layout.POPUP_TOP_MESSAGE, null);
                        PopupWindow popupWindow = new PopupWindow(parentView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                        var vwRoot = parentView.FindViewById<LinearLayout>(Resource.Id.vwRoot);
                        var lblMessage = parentView.FindViewById<TextView>(Resource.Id.lblMessage);
                        var lblIcon = parentView.FindViewById<TextView>(Resource.Id.lblIcon);
                        var imgImage = parentView.FindViewById<ImageView>(Resource.Id.imgImage);
                        lblMessage.Text = data.latest_message.text;

                        if (data.latest_message.account_avatar != null)
                        {
                            lblIcon.SetHidden(true);
                            imgImage.SetHidden(false);
                            Container.ImageLoader.DisplayImage(data.latest_message.account_avatar.GetImageSmall(), imgImage, Container.ImageLoaderEllipseOptions);
                        }
                        else
                        {
                            lblIcon.SetHidden(false);
                            imgImage.SetHidden(true);
                        }

                        // Declared null first so the handler can refer to itself and unsubscribe
                        // when it runs.
                        EventHandler onClick = null;
                        // Read now and captured by the handler, so the tap passes on the same
                        // bundle.
                        var extras = broadCastIntent.GetBundleExtra("initValues");
                        onClick = delegate (object sender, EventArgs e)
                        {
                            vwRoot.Click -= onClick;
                            popupWindow.Dismiss();

                            var type = typeof(DashboardActivity);
                            var newIntent = new Intent(Context, type);
                            newIntent.PutExtra("initValues", extras);
                            Context.StartActivity(newIntent);
                        };
                        vwRoot.Click += onClick;
                        // Anchored to the window's root view at the top edge and filling the
                        // width.
                        popupWindow.ShowAtLocation(Context.Window.DecorView.RootView, GravityFlags.Top | GravityFlags.FillHorizontal, 0, 0);

                        // After 5.5 seconds the popup's content fades to 0 over half a second, and
                        // it is dismissed when the fade ends.
                        Task.Delay(TimeSpan.FromSeconds(5.5))
                            .ContinueWith(delegate (Task arg)
                            {
                                Context.RunOnUiThread(() =>
                                {
                                    var p = new DroidAnimator(popupWindow.ContentView)
                                        .Begin()
                                        .SetDefaultDuration(0.5)
                                        .SetDefaultInterpolation(AnimationInterpolation.Linear)
                                        .FadeTo(null, 0)
                                        .Commit();

                                    EventHandler onCompleteClosure = null;
                                    // Unsubscribes itself from the AnimatorSet before dismissing,
                                    // so the handler runs only once.
                                    onCompleteClosure = delegate (object o, EventArgs s)
                                    {
                                        CoreUtility.ExecuteMethod("onCompleteClosure", delegate
                                        {
                                            var set = o as Android.Animation.AnimatorSet;
                                            if (set != null)
                                                set.AnimationEnd -= onCompleteClosure;

                                            popupWindow.Dismiss();
                                        });
                                    };

                                    p.AnimationEnd += onCompleteClosure;
                                    p.Start();
                                });
                            });
                    }
                    catch { }
                });
            });
        }
    }
}
