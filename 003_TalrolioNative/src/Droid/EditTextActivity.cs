/*
 * Runs a portrait screen that edits or deletes one piece of user content (remark, comment, post,
 * entry, or a program or occasion remark or reply) through the Talrolio SDK and reports the
 * outcome to the screen that opened it. A caller builds a RouteInfo with CreateRoute, which stores
 * the item as JSON. OnCreate reads that route back, fills the text box and button labels, and
 * wires the three buttons. Update and Delete go through AttemptSave or AttemptDelete, which pick a
 * Perform method by Route.Entity; each Perform method turns Route.JSONState back into the matching
 * model, calls the SDK while a progress HUD shows, and on success sets an Ok result carrying the
 * item as JSON. The activity finishes only when that method returns true; Cancel and Back set a
 * Canceled result with no data.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

using Intent = Android.Content.Intent;
namespace Talrolio.Native.Droid
{
	/// <summary>
	/// Locked to portrait, so rotating the device does not recreate the activity while a request is
	/// in flight.
	/// </summary>
	[Activity(Label = "Social Talrolio", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio.DarkTop")]
    public class EditTextActivity : BaseActivity, IViewModelView
    {
        /// <summary>
        /// Intent extra keys for the result JSON: after an edit the extra holds the object the
        /// server returned, after a delete it holds the local copy taken from JSONState.
        /// </summary>
        public const string UPDATED_DATA = "eta_updated";
        public const string DELETED_DATA = "eta_deleted";
        /// <summary>
        /// Two distinct public request-code values, 172 and 173, that callers can use to tell their
        /// launches of this screen apart in a result handler.
        /// </summary>
        public const int EDIT_REQUEST = 172;
        public const int EDIT_REQUEST_DETAIL = 173;

        public EditTextActivity() : base("EditTextActivity")
        {
        }

        /// <summary>
        /// Builds the route a caller hands to this screen. The state object must be the model that
        /// matches entity (Remark, Comment, FeedItem for Post, ProgramRemark, ProgramRemarkReply,
        /// Entry, OccasionRemark, OccasionRemarkReply), because each Perform method deserializes
        /// JSONState back into exactly that type. A null state is stored as the JSON text null; it
        /// later deserializes to null, the first member access throws, and the catch shows the
        /// error. AllowEmpty stays false, and the labels keep the defaults set in the RouteInfo
        /// constructor.
        /// </summary>
        public static RouteInfo CreateRoute(RouteInfo.EditEntity entity,  bool showDelete, string text, object state )
		{
			return new RouteInfo
			{
                Entity = entity,
				ShowDelete = showDelete,
                Text = text,
                JSONState = Newtonsoft.Json.JsonConvert.SerializeObject(state)
            };
        }

		/// <summary>
		/// Every access looks the view up again through GetControl, so these properties are only
		/// usable after SetContentView has run in OnCreate.
		/// </summary>
		protected EditText txtCaption
		{
			get { return GetControl<EditText>(Resource.Id.txtCaption); }
		}

		protected Button btnUpdate
		{
			get { return GetControl<Button>(Resource.Id.btnUpdate); }
		}

		protected Button btnCancel
		{
			get { return GetControl<Button>(Resource.Id.btnCancel); }
		}

		protected Button btnDelete
		{
			get { return GetControl<Button>(Resource.Id.btnDelete); }
		}

		/// <summary>
		/// Set once in OnCreate from the launching intent. The Perform methods read its Entity,
		/// JSONState and Text, and the update methods write the server's text back into Text.
		/// </summary>
		public RouteInfo Route { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// All setup runs inside ExecuteMethod under this method's name, with base.OnCreate
			// called first inside the lambda.
			ExecuteMethod(nameof(OnCreate), () =>
			{
				base.OnCreate(savedInstanceState);

				// The route has to be read before the label, visibility and text steps below use
				// it.
				Route = this.GetRoute<RouteInfo>();

				// Initiate Content
				SetContentView(Resource.Layout.Activity_EditText);

				// Handlers are attached once per creation; the button properties resolve against
				// the layout that was set just above.
				btnUpdate.Click += btnUpdate_Click;
				btnCancel.Click += btnCancel_Click;
				btnDelete.Click += btnDelete_Click;

                OnReturnDismiss(txtCaption);

				// Copy the text instead of using referenced item
				btnUpdate.Text = Route.UpdateButtonText;
				// Labels come from the route, so a caller can replace the localized defaults
				// before launching.
				btnCancel.Text = Route.CancelButtonText;
				btnDelete.Text = Route.DeleteButtonText;
				txtCaption.Hint = Route.WatermarkCaption;

				// The delete button is shown only when the caller asked for it through ShowDelete;
				// otherwise it is hidden, although its handler stays attached.
				if (Route.ShowDelete)
				{
					btnDelete.SetHidden(false);
				}
				else
				{
					btnDelete.SetHidden(true);
				}

				// The text is filled last, after labels and hint, so the box opens holding the
				// item's current content.
				txtCaption.Text = Route.Text;

			});
		}

		/// <summary>
		/// Back behaves like Cancel. The Canceled result is set before base.OnBackPressed finishes
		/// the activity, so the caller receives it, and the default transition is applied
		/// afterwards.
		/// </summary>
		public override void OnBackPressed()
		{
			SetResult(Result.Canceled);
			base.OnBackPressed();
			this.OverridePendingTransitionDefault();
		}




		/// <summary>
		/// Validates the typed text and then dispatches an edit. Route.Text takes the box's content
		/// first, so every Perform update method sends what the user typed.
		/// </summary>
		protected void AttemptSave()
		{
			ExecuteMethodAsync(nameof(AttemptSave), async () =>
			{
				Route.Text = txtCaption.Text;

                // Unless the route allows empty text, null or "" is rejected with a localized
                // error and nothing is sent. CreateRoute never sets AllowEmpty, so routes built
                // there always reject it. The check does not trim, so text made only of spaces,
                // such as "   ", passes.
                if (!Route.AllowEmpty)
                {
                    if (String.IsNullOrEmpty(Route.Text))
                    {
                        String message = Container.TalrolioApp.GetLocalizedText(I18NToken._250_You_must_provide_text, "You must provide text");

                        HUD.ShowErrorWithStatus(this, message, 1500);
                        return;
                    }
                }

                // Stays false for an Entity value that has no case below, so such a route sends
                // nothing and leaves the screen open.
                Boolean success = false;

                // Each case awaits its Perform method. Those methods show their own progress and
                // error HUDs and only report success or failure back here.
                switch(Route.Entity)
                {
                    case RouteInfo.EditEntity.Remark:
                        success = await PerformUpdateRemark();
                        break;

                    case RouteInfo.EditEntity.Comment:
                        success = await PerformUpdateComment();
                        break;
                    
                    case RouteInfo.EditEntity.Post:
                        success = await PerformUpdatePost();
                        break;

                    case RouteInfo.EditEntity.ProgramRemark:
                        success = await PerformUpdateProgramRemark();
                        break;
                    
                    case RouteInfo.EditEntity.ProgramRemarkReply:
                        success = await PerformUpdateProgramRemarkReply();
                        break;
                    
                    case RouteInfo.EditEntity.OccasionRemark:
                        success = await PerformUpdateOccasionRemark();
                        break;
                    
                    case RouteInfo.EditEntity.OccasionRemarkReply:
                        success = await PerformUpdateOccasionRemarkReply();
                        break;

                    case RouteInfo.EditEntity.Entry:
                        success = await PerformUpdateEntry();
                        break;
                }

                // The activity finishes only on success. A false result keeps the screen open with
                // the typed text intact, so the user can retry.
                if (success)
                {
    				FinishWithAnimation();
                }
            });
		}

        /// <summary>
        /// Dispatches a delete with no text check, since the caption is never sent. The routing and
        /// the rule of finishing only on success are the same as in AttemptSave.
        /// </summary>
        protected void AttemptDelete()
        {
            ExecuteMethodAsync(nameof(AttemptDelete), async () =>
            {
                Boolean success = false;
                
                switch (Route.Entity)
                {
                    case RouteInfo.EditEntity.Remark:
                        success = await PerformDeleteRemark();
                        break;

                    case RouteInfo.EditEntity.Comment:
                        success = await PerformDeleteComment();
                        break;

                    case RouteInfo.EditEntity.Post:
                        success = await PerformDeletePost();
                        break;

                    case RouteInfo.EditEntity.ProgramRemark:
                        success = await PerformDeleteProgramRemark();
                        break;

                    case RouteInfo.EditEntity.ProgramRemarkReply:
                        success = await PerformDeleteProgramRemarkReply();
                        break;

                    case RouteInfo.EditEntity.OccasionRemark:
                        success = await PerformDeleteOccasionRemark();
                        break;

                    case RouteInfo.EditEntity.OccasionRemarkReply:
                        success = await PerformDeleteOccasionRemarkReply();
                        break;

                    case RouteInfo.EditEntity.Entry:
                        success = await PerformDeleteEntry();
                        break;
                }

                if (success)
                {
                    FinishWithAnimation();
                }
            });
        }


        /// <summary>
        /// Edits a Remark. The stored JSON is turned back into the model, its payload is replaced
        /// with the typed text and marked as markdown, and the model is sent together with its
        /// faction_id.
        /// </summary>
        protected Task<Boolean> PerformUpdateRemark()
		{
			return ExecuteFunctionAsync(nameof(PerformUpdateRemark), async () =>
			{
				// Every Perform method dismisses the keyboard first, before the HUD appears and
				// the request starts.
				HideKeyboard();

				try
				{
                    // A null or malformed JSONState throws here and is reported by the catch
                    // below.
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<Remark>(Route.JSONState);

                    // is_markdown is always set to true, so edited text goes out as markdown
                    // whatever flag the original item carried.
                    remark.is_markdown = true;
                    remark.payload = Route.Text;
                    
                    // The localized "Updating.." progress HUD stays up while the request runs.
                    // Success dismisses it; failure shows an error status instead.
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.RemarkUpdateContentAsync(remark.faction_id, remark);
                    // On failure GetMessage is given a fallback string, and the result's message
                    // is shown with a timeout of 1500.
                    if(result.IsSuccess())
                    {
                        HUD.Dismiss();

                        // The server's text replaces the local copy, so Route holds what was
                        // actually stored, not just what was typed.
                        Route.Text = result.item.text;
                        
                        var callbackData = new Intent();
                        // The whole returned remark goes back under UPDATED_DATA as JSON for the
                        // caller to read.
                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));
                        // Only the result is set here; returning true makes AttemptSave finish the
                        // activity, and finishing delivers this result to the caller.
                        SetResult(Result.Ok, callbackData);

                        return true;
                    }
                        
                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    return false;
				}
				catch (Exception ex)
				{
					// Any exception, whether from deserialization or from the SDK call, becomes an
					// error HUD and a false result rather than escaping the lambda.
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                    return false;
				}


			});
		}


        /// <summary>
        /// Deletes a Remark by its faction_id and remark_id, passing an empty string as the third
        /// argument.
        /// </summary>
        protected Task<Boolean> PerformDeleteRemark()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteRemark), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<Remark>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.RemarkDeleteAsync(remark.faction_id, remark.remark_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        // The result is set through ExecuteMethodOnMainThread under the name
                        // DeleteRow. True is returned right after that call, and AttemptDelete
                        // then finishes the activity.
                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();
                            // The delete call's result item is not used; the deserialized local
                            // copy is what the caller receives.
                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(remark));
                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                    return false;
                }


            });
        }



        /// <summary>
        /// Same flow as PerformUpdateRemark, for a ProgramRemarkReply: payload and markdown flag
        /// are set on the deserialized model, it is sent with its faction_id, and the returned item
        /// goes back under UPDATED_DATA.
        /// </summary>
        protected Task<Boolean> PerformUpdateProgramRemarkReply()
        {
            return ExecuteFunctionAsync(nameof(PerformUpdateProgramRemarkReply), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<ProgramRemarkReply>(Route.JSONState);

                    remark.is_markdown = true;
                    remark.payload = Route.Text;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.ProgramRemarkReplyUpdateContentAsync(remark.faction_id, remark);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        // Keeps Route in step with the reply text the server stored.
                        Route.Text = result.item.text;

                        var callbackData = new Intent();
                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));

                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }

        /// <summary>
        /// Same flow as PerformUpdateRemark, for a ProgramRemark sent with its faction_id.
        /// </summary>
        protected Task<Boolean> PerformUpdateProgramRemark()
        {
            return ExecuteFunctionAsync(nameof(PerformUpdateProgramRemark), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<ProgramRemark>(Route.JSONState);

                    remark.is_markdown = true;
                    remark.payload = Route.Text;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.ProgramRemarkUpdateContentAsync(remark.faction_id, remark);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        Route.Text = result.item.text;

                        var callbackData = new Intent();
                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));

                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }

        /// <summary>
        /// Deletes a ProgramRemarkReply by faction_id and program_remark_reply_id with an empty
        /// third argument, then returns the local copy under DELETED_DATA.
        /// </summary>
        protected Task<Boolean> PerformDeleteProgramRemarkReply()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteProgramRemarkReply), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<ProgramRemarkReply>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.ProgramRemarkReplyDeleteAsync(remark.faction_id, remark.program_remark_reply_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();
                        
                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(remark));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                    return false;
                }


            });
        }


        /// <summary>
        /// Deletes a ProgramRemark by faction_id and program_remark_id with an empty third
        /// argument, then returns the local copy under DELETED_DATA.
        /// </summary>
        protected Task<Boolean> PerformDeleteProgramRemark()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteProgramRemark), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<ProgramRemark>(Route.JSONState);

                    
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.ProgramRemarkDeleteAsync(remark.faction_id, remark.program_remark_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(remark));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                    return false;
                }


            });
        }


        /// <summary>
        /// Same flow as PerformUpdateRemark, for an OccasionRemarkReply sent with its faction_id.
        /// </summary>
        protected Task<Boolean> PerformUpdateOccasionRemarkReply()
        {
            return ExecuteFunctionAsync(nameof(PerformUpdateOccasionRemarkReply), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<OccasionRemarkReply>(Route.JSONState);

                    remark.is_markdown = true;
                    remark.payload = Route.Text;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.OccasionRemarkReplyUpdateContentAsync(remark.faction_id, remark);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        Route.Text = result.item.text;


                        var callbackData = new Intent();

                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));
                        
                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }

        /// <summary>
        /// Same flow as PerformUpdateRemark, for an OccasionRemark sent with its faction_id.
        /// </summary>
        protected Task<Boolean> PerformUpdateOccasionRemark()
        {
            return ExecuteFunctionAsync(nameof(PerformUpdateOccasionRemark), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<OccasionRemark>(Route.JSONState);

                    remark.is_markdown = true;
                    remark.payload = Route.Text;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.OccasionRemarkUpdateContentAsync(remark.faction_id, remark);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        Route.Text = result.item.text;

                        var callbackData = new Intent();

                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));

                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }

        /// <summary>
        /// Deletes an OccasionRemarkReply by faction_id and occasion_remark_reply_id with an empty
        /// third argument, then returns the local copy under DELETED_DATA.
        /// </summary>
        protected Task<Boolean> PerformDeleteOccasionRemarkReply()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteOccasionRemarkReply), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<OccasionRemarkReply>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.OccasionRemarkReplyDeleteAsync(remark.faction_id, remark.occasion_remark_reply_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(remark));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                    return false;
                }


            });
        }


        /// <summary>
        /// Deletes an OccasionRemark by faction_id and occasion_remark_id with an empty third
        /// argument, then returns the local copy under DELETED_DATA.
        /// </summary>
        protected Task<Boolean> PerformDeleteOccasionRemark()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteOccasionRemark), async () =>
            {
                HideKeyboard();

                try
                {
                    var remark = Newtonsoft.Json.JsonConvert.DeserializeObject<OccasionRemark>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.OccasionRemarkDeleteAsync(remark.faction_id, remark.occasion_remark_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(remark));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);
                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);
                    return false;
                }


            });
        }



        /// <summary>
        /// Unlike the remark and comment edits, an Entry is not sent as a model. Only faction_id,
        /// entry_id and the raw text go to EntryUpdateTextAsync, and no markdown flag is set.
        /// </summary>
        protected Task<Boolean> PerformUpdateEntry()
		{
			return ExecuteFunctionAsync(nameof(PerformUpdateEntry), async () =>
			{
				HideKeyboard();

				try
				{
					// Only the two ids are read from the deserialized entry; its other fields are
					// not sent.
					var entry = Newtonsoft.Json.JsonConvert.DeserializeObject<Entry>(Route.JSONState);
                    
                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.EntryUpdateTextAsync(entry.faction_id, entry.entry_id, Route.Text);
                    if(result.IsSuccess())
                    {
                        HUD.Dismiss();

                        // The returned entry's text becomes the route text, and the returned entry
                        // itself goes to the caller.
                        Route.Text = result.item.text;

                        var callbackData = new Intent();
                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));

                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
				}
				catch (Exception ex)
				{
					HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
				}


			});
		}

        /// <summary>
        /// Deletes an Entry by faction_id and entry_id with an empty third argument, then returns
        /// the local copy under DELETED_DATA.
        /// </summary>
        protected Task<Boolean> PerformDeleteEntry()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteEntry), async () =>
            {
                HideKeyboard();

                try
                {
                    var entry = Newtonsoft.Json.JsonConvert.DeserializeObject<Talrolio.SDK.Models.Entry>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.EntryDeleteAsync(entry.faction_id, entry.entry_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(entry));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }



        /// <summary>
        /// Same flow as PerformUpdateRemark, for a Comment: payload and markdown flag are set on
        /// the model, which is sent with its faction_id.
        /// </summary>
        protected Task<Boolean> PerformUpdateComment()
        {
            return ExecuteFunctionAsync(nameof(PerformUpdateComment), async () =>
            {
                HideKeyboard();

                try
                {
                    var comment = Newtonsoft.Json.JsonConvert.DeserializeObject<Comment>(Route.JSONState);

                    comment.is_markdown = true;
                    comment.payload = Route.Text;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    var result = await Container.TalrolioApp.CommentUpdateContentAsync(comment.faction_id, comment);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        Route.Text = result.item.text;

                        var callbackData = new Intent();

                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(result.item));

                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }

        /// <summary>
        /// Deletes a Comment by faction_id and comment_id with an empty third argument, then
        /// returns the local copy under DELETED_DATA.
        /// </summary>
        protected Task<Boolean> PerformDeleteComment()
        {
            return ExecuteFunctionAsync(nameof(PerformDeleteComment), async () =>
            {
                HideKeyboard();

                try
                {
                    var comment = Newtonsoft.Json.JsonConvert.DeserializeObject<Comment>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.CommentDeleteAsync(comment.faction_id, comment.comment_id, String.Empty);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(comment));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }



        /// <summary>
        /// A post is held as a FeedItem that wraps the post. The update sends a request built from
        /// that inner post and returns the whole FeedItem to the caller.
        /// </summary>
        protected Task<Boolean> PerformUpdatePost()
        {
            return ExecuteFunctionAsync(nameof(PerformUpdatePost), async () =>
            {
                HideKeyboard();

                try
                {
                    var feedItem = Newtonsoft.Json.JsonConvert.DeserializeObject<FeedItem>(Route.JSONState);

                    // Serializing feedItem.post and reading that JSON as a PostCreateInput copies
                    // each field whose JSON name matches, so no field-by-field mapping is needed.
                    // Fields with no counterpart in PostCreateInput are left out.
                    var input = Newtonsoft.Json.JsonConvert.DeserializeObject<PostCreateInput>(Newtonsoft.Json.JsonConvert.SerializeObject(feedItem.post));

                    input.is_markdown = true;
                    input.payload = Route.Text;

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._223_Updating, "Updating.."));

                    // The faction_id comes from the FeedItem wrapper, not from the post.
                    var result = await Container.TalrolioApp.PostUpdateContentAsync(feedItem.faction_id, input);
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        // Posts keep their text in body, not text, so the route text is taken from
                        // there.
                        Route.Text = result.item.body;

                        // The returned post is put back into the wrapper, so the caller gets a
                        // FeedItem in the same shape it passed in.
                        feedItem.post = result.item;

                        var callbackData = new Intent();

                        callbackData.PutExtra(UPDATED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(feedItem));
                        
                        SetResult(Result.Ok, callbackData);

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }
            });
        }


        /// <summary>
        /// Deletes the whole feed item by faction_id and feed_item_id. It passes "other" as the
        /// third argument, where the other delete methods pass an empty string.
        /// </summary>
        protected Task<Boolean> PerformDeletePost()
        {
            return ExecuteFunctionAsync(nameof(PerformDeletePost), async () =>
            {
                HideKeyboard();

                try
                {
                    var feedItem = Newtonsoft.Json.JsonConvert.DeserializeObject<FeedItem>(Route.JSONState);

                    HUD.Show(this, Container.TalrolioApp.GetLocalizedText(I18NToken._238_Deleting, "Deleting.."));

                    var result = await Container.TalrolioApp.FeedItemDeleteAsync(feedItem.faction_id, feedItem.feed_item_id, "other");
                    if (result.IsSuccess())
                    {
                        HUD.Dismiss();

                        ExecuteMethodOnMainThread("DeleteRow", () =>
                        {
                            //Lets add the callbackdata and let the parent know to update the interface
                            var callbackData = new Intent();

                            // The caller receives the local FeedItem, including the post as it was
                            // before the delete.
                            callbackData.PutExtra(DELETED_DATA, Newtonsoft.Json.JsonConvert.SerializeObject(feedItem));

                            SetResult(Result.Ok, callbackData);
                        });

                        return true;
                    }

                    HUD.ShowErrorWithStatus(this, result.GetMessage("Error Processing Request"), 1500);

                    return false;
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this, ex.Message, 1500);

                    return false;
                }


            });
        }


        /// <summary>
        /// Cancel sets Canceled with no data, so edits typed into the box are discarded and the
        /// caller sees no change.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(btnCancel_Click), () =>
			{
				SetResult(Result.Canceled);
				FinishWithAnimation();
			});
		}

		/// <summary>
		/// Update and Delete only delegate; the validation, dispatch and finishing logic lives in
		/// AttemptSave and AttemptDelete.
		/// </summary>
		void btnUpdate_Click(object sender, EventArgs e)
		{
			AttemptSave();
		}

        void btnDelete_Click(object sender, EventArgs e)
        {
            AttemptDelete();
        }

        /// <summary>
        /// Carries everything the screen needs from its caller. Its constructor fills in localized
        /// button labels, an empty hint and a default DeleteReason, so a route built by CreateRoute
        /// needs no further setup before launch.
        /// </summary>
        public class RouteInfo
        {
            public RouteInfo()
            {
                // Each label is looked up through Container.TalrolioApp with an English fallback
                // and upper-cased using the current culture, so Update becomes UPDATE.
                UpdateButtonText = Container.TalrolioApp.GetLocalizedText(I18NToken._232_Update, "Update").ToUpper();
                CancelButtonText = Container.TalrolioApp.GetLocalizedText(I18NToken._231_Cancel, "Cancel").ToUpper();
                DeleteButtonText = Container.TalrolioApp.GetLocalizedText(I18NToken._438_Delete, "Delete").ToUpper();
                WatermarkCaption = String.Empty;
                DeleteReason = "other";
            }

            public string WatermarkCaption { get; set; }
            public string Text { get; set; }
            public string UpdateButtonText { get; set; }
            public string CancelButtonText { get; set; }
            public string DeleteButtonText { get; set; }
            public bool ShowDelete { get; set; }
            public string DeleteReason { get; set; }
            /// <summary>
            /// JSON of the item being edited; its type must match Entity, as described at
            /// CreateRoute.
            /// </summary>
            public string JSONState { get; set; }
            /// <summary>
            /// False by default, which makes AttemptSave reject null or empty text.
            /// </summary>
            public bool AllowEmpty { get; set; }
            public EditEntity Entity { get; set; }

            /// <summary>
            /// Explicit numbers keep each member's value independent of declaration order (Entry is
            /// 5, while OccasionRemark is 6), which matters wherever these values are stored or
            /// sent as numbers.
            /// </summary>
            public enum EditEntity
            {
                Remark = 0,
                Comment = 1,
                Post = 2,
                ProgramRemark = 3,
                ProgramRemarkReply = 4,
                Entry = 5,
                OccasionRemark = 6,
                OccasionRemarkReply = 7,
            }
        }

    }
}
