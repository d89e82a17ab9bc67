/*
 * Binds one Bulletin into a list row and handles every tap on it: marking read or unread,
 * dismissing, bookmarking, rating a response, archiving and opening related screens. BindData must
 * run before any action, because it stores the item in Data and keeps the owner, fragment,
 * activity and faction view that the actions and navigation read later. State-changing actions
 * mostly follow one pattern: change Data in place, call ReBindData so the row shows the change at
 * once, call the server, and on failure or exception restore the saved values and rebind. Derived
 * layout values and tap counts are cached in tags on the Bulletin itself, so they follow the item
 * rather than the recycled cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Graphics;

using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	/// <summary>
	/// Row cell for a single Bulletin; every action works on whatever item was last passed to
	/// BindData, held in Data.
	/// </summary>
	public class CellBulletinResponse : CoreCell<Bulletin>
	{
		/// <summary>
		/// Ensures click handlers are attached only once; BindData runs on every rebind, and
		/// attaching again would make one tap fire an action several times.
		/// </summary>
		bool _initialized = false;
		/// <summary>
		/// Navigation starts activities through _fragment when the owner is a BaseFragment, and
		/// otherwise through _activity taken from the bind context.
		/// </summary>
		BaseFragment _fragment = null;
		BaseActivity _activity = null;
		/// <summary>
		/// Set when the owner implements IFactionView; the comment, occasion and response-menu
		/// paths read its FactionPublic.
		/// </summary>
		IFactionView _factionView = null;
		/// <summary>
		/// Stored by PromptPrincipal and read by PrincipalMenuClicked; each new prompt overwrites
		/// both.
		/// </summary>
		Action<Guid> _principalCallback = null;
		List<FactionPublic> _principalList = null;
		BaseViewModelLanguage _baseViewModel = null;
		ListPopupWindow _popup = null;

		List<IDPair> _categories = null;

		public CellBulletinResponse () : base ("CellBulletinResponse")
		{

		}

		/// <summary>
		/// Each accessor looks its view up by resource id through GetControl every time it is read;
		/// none of them caches the result.
		/// </summary>
		protected TextView lblSummary { get { return GetControl<TextView>(Resource.Id.lblSummary); } }
		protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
		protected TextView lblTarget { get { return GetControl<TextView>(Resource.Id.lblTarget); } }
		protected TextView lblTimeAgo { get { return GetControl<TextView>(Resource.Id.lblTimeAgo); } }
		protected TextView lblComments { get { return GetControl<TextView>(Resource.Id.lblComments); } }
		protected TextView lblComment { get { return GetControl<TextView>(Resource.Id.lblComment); } }
		protected TextView lblEllipse { get { return GetControl<TextView>(Resource.Id.lblEllipse); } }
		protected TextView lblMore { get { return GetControl<TextView>(Resource.Id.lblMore); } }
		protected TextView lblSaved { get { return GetControl<TextView>(Resource.Id.lblSaved); } }
		protected TextView lblResponse { get { return GetControl<TextView>(Resource.Id.lblResponse); } }
		protected TextView lblIcon { get { return GetControl<TextView>(Resource.Id.lblIcon); } }
		protected CoreButton btnResponse { get { return GetControl<CoreButton>(Resource.Id.btnResponse); } }
		protected ImageView imgAvatar { get { return GetControl<ImageView>(Resource.Id.imgAvatar); } }
		protected TextView icnAvatar { get { return GetControl<TextView>(Resource.Id.icnAvatar); } }
		protected TextView lblName { get { return GetControl<TextView>(Resource.Id.lblName); } }
		protected LinearLayout vwMain { get { return GetControl<LinearLayout>(Resource.Id.vwMain); } }
		protected LinearLayout vwResponse { get { return GetControl<LinearLayout>(Resource.Id.vwResponse); } }
		protected ImageView imgCover { get { return GetControl<ImageView>(Resource.Id.imgCover); } }
		protected LinearLayout vwVideoProcessing { get { return GetControl<LinearLayout>(Resource.Id.vwVideoProcessing); } }
		protected RelativeLayout vwImageContainer { get { return GetControl<RelativeLayout>(Resource.Id.vwImageContainer); } }
		protected TextView btnPlay { get { return GetControl<TextView>(Resource.Id.btnPlay); } }
		protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected View vwImageDivider { get { return GetControl<View>(Resource.Id.vwImageDivider); } }

		/// <summary>
		/// Layout resource inflated for this cell; every control id above must exist in it.
		/// </summary>
		public override int ResourceID { get { return Resource.Layout.cell_bulletin_response_icon; } }

		/// <summary>
		/// Owner as passed to BindData; ReBindData passes it back in, and
		/// SyncNotificationsIfPossible tries to cast it to IBulletinHost.
		/// </summary>
		public object Owner {get;set;}

		/// <summary>
		/// Attaches every click handler on the first call and does nothing on later calls.
		/// </summary>
		void EnsureInitialized ()
		{
			ExecuteMethod ("EnsureInitialized", () => 
				{
					if (_initialized) return;

					// The flag is set before any handler is attached, so a repeated call returns
					// early even if setup stopped partway through.
					_initialized = true;
					_baseViewModel = new BaseViewModelLanguage ("CellBulletinResponse");

					lblHeader.Click += lblHeader_Click;
					lblSummary.Click+= lblSummary_Click;
					lblComments.Click += lblComments_Click;
					// Tapping either the singular or the plural comment label opens comments.
					lblComment.Click += lblComments_Click;
					lblEllipse.Click += lblEllipse_Click;
					lblMore.Click += lblMore_Click;
					lblSaved.Click += lblSaved_Click;
					lblResponse.Click += lblResponse_Click;
					lblIcon.Click += lblIcon_Click;
					btnResponse.Click += btnResponse_Click;
					imgAvatar.Click += imgAvatar_Click;
					icnAvatar.Click += icnAvatar_Click;

					imgCover.Click += imgCover_Click;
				});
		}

		/// <summary>
		/// Fills each part of the row from the item and sets owner-derived state; ReBindData calls
		/// it again after every optimistic change and rollback, so each branch sets visibility and
		/// colors explicitly instead of relying on what a previous item left behind.
		/// </summary>
		public override void BindData (object owner, Context context, Bulletin item)
		{
			ExecuteMethod ("BindData", () => 
				{
					// Called on every bind; it only wires handlers on the first one.
					EnsureInitialized ();
					_activity = context as BaseActivity;
					Data = item;
					Owner = owner;

					_fragment = owner as BaseFragment;
					_factionView = owner as IFactionView;

					lblTarget.Text = item.GetTarget ();
					lblHeader.Text = item.title;
					lblSummary.Text = item.summary.Trim();

					lblTimeAgo.Text = item.stamp_utc.ToTimeAgoLongSmartUTC();
					// Sticky bulletins hide the time label.
					if (item.sticky)
						lblTimeAgo.SetGone (true);
					else
						lblTimeAgo.SetGone (false);

					// Count goes through ToShortCount and gets a trailing space.
					lblComments.Text = string.Format ("{0} ", item.remark_total.ToShortCount ());

					if (item.has_detail)
						lblMore.SetHidden(false);
					else
						lblMore.SetHidden (true);



					// The media block is hidden only when there is neither image nor video; when
					// both exist, the video branch runs second, so the play button stays visible.
					if (item.image == null && item.video == null) {
						vwImageContainer.SetGone (true);
					}
					else {
						vwImageContainer.SetGone (false);
						if (item.image != null) {
							btnPlay.SetHidden (true);
							vwVideoProcessing.SetHidden (true);
						}

						if (item.video != null) {
							btnPlay.SetHidden (false);
							// The processing overlay stays visible while the video has no public
							// URL and hides once one is present.
							vwVideoProcessing.SetHidden (!string.IsNullOrEmpty (item.video.public_url));
						}
					}

					{
						// The image height is worked out once per bulletin and cached as a string
						// tag, so later rebinds skip the screen and dimension math. Example: width
						// 1080 and a 800x600 thumbnail give (1080-30)*600/800 = 787; with a screen
						// height of 1200 the cap is 720, so 720 is stored.
						int height = 0;

						if (!Data.TagExists ("imageHeight")) {
							int width = Context.GetScreenWidth ();
							int maxHeight = (int)(Context.GetScreenHeight () * 0.6f);

							var mtSize = System.Drawing.Size.Empty;
							string thumbnail = "";
							// When both are present, the video dimensions override the image ones.
							if (item.image != null)
								thumbnail = item.image.thumb_medium_dimensions;
							if (item.video != null)
								thumbnail = item.video.thumb_medium_dimensions;

							// If the dimension string does not parse, for example when there is no
							// media, height stays 0 and 0 is what gets cached.
							if (CoreUtility.TryParseDimensions (thumbnail, out mtSize)) {
								height = (int)((float)(width - 30) * (float)mtSize.Height / (float)mtSize.Width);
								if (height > maxHeight)
									height = maxHeight;
							}
							Data.TagSet ("imageHeight", height.ToString ());
						} else {
							height = Data.TagGetAsInt ("imageHeight");
						}
						// Applies the height and asks the root to lay out again, so the row
						// re-measures at the new size.
						vwImageContainer.SetLinearLayoutSize (Context, height: height);
						vwRoot.RequestLayout ();
					}

					// Clears any earlier bitmap before the new load starts, so a reused row does
					// not keep showing the previous item's picture.
					imgCover.SetImageBitmap (null);
					if (item.image != null || item.video != null) {
						vwImageDivider.SetGone (false);
						// With both image and video present, two loads are started into the same
						// view.
						if (item.image != null)
							Container.ImageLoader.DisplayImage(item.image.thumb_medium_url, imgCover, Container.ImageLoaderDefaultOptions);
						if (item.video != null)
							Container.ImageLoader.DisplayImage(item.video.thumb_medium_url, imgCover, Container.ImageLoaderDefaultOptions);
					} else {
						vwImageDivider.SetGone (true);
					}




					// Background rules: needs response with an occasion is green only while the
					// occasion end is set and in the future, otherwise super-light; needs response
					// without an occasion is red; needs dismiss is yellow; any other bulletin is
					// yellow until a response records viewed_utc, then super-light.
					if (item.requires_response) {
						if (item.cta_occasion_id.HasValue) {
							if (item.cta_occasion_end_utc.HasValue && item.cta_occasion_end_utc.GetValueOrDefault() > DateTime.UtcNow) {
								vwMain.SetBackgroundColor (CoreAssumptions.COLOR_GreenBack.ConvertHexToColor());
							}
							else {
								vwMain.SetBackgroundColor (CoreAssumptions.COLOR_SuperLight.ConvertHexToColor());
							}
						}
						else {
							vwMain.SetBackgroundColor (CoreAssumptions.COLOR_RedBack.ConvertHexToColor());
						}
					} else if (item.requires_dismiss) {
						
						vwMain.SetBackgroundColor (CoreAssumptions.COLOR_YellowBack.ConvertHexToColor());
					}else {
						// The null-conditional gives null when bulletin_response is missing, and
						// GetValueOrDefault(false) treats that as not viewed.
						if (item.bulletin_response == null || (item.bulletin_response?.viewed_utc.HasValue).GetValueOrDefault(false) == false) {
							vwMain.SetBackgroundColor (CoreAssumptions.COLOR_YellowBack.ConvertHexToColor());
						}
						else {
							vwMain.SetBackgroundColor (CoreAssumptions.COLOR_SuperLight.ConvertHexToColor());
						}
					}

					// The saved flag picks both the glyph and its color.
					if (item.saved) {
						lblSaved.Text = "\uf02e";
						lblSaved.SetTextColor (CoreAssumptions.COLOR_Yellow.ConvertHexToColor ());
					} else {
						lblSaved.Text = "\uf097";
						lblSaved.SetTextColor (CoreAssumptions.COLOR_Inactive.ConvertHexToColor ());
					}

					// Engagement decides whether the response area shows: only Respond shows it,
					// and Accept and every other value hide it.
					switch (item.engagement) {

					case BulletinType.Accept: 

						vwResponse.SetGone (true);

						// Accept items that still need dismissing get the yellow icon with an
						// active-colored header; the rest use the plain dark hex color.
						if (item.requires_dismiss) {
							lblIcon.Text = "\uf06a";
							lblIcon.SetTextColor (CoreAssumptions.COLOR_Yellow.ConvertHexToColor ());
							lblHeader.SetTextColor (CoreAssumptions.COLOR_Active.ConvertHexToColor ());
						} else {
							lblIcon.Text = "\uf0a1";
                            lblIcon.SetTextColor("#1A171B".ConvertHexToColor ());
                            lblHeader.SetTextColor("#1A171B".ConvertHexToColor ());
						}

						break;

					case BulletinType.Respond:

						vwResponse.SetGone (false);


						// Open response requests color icon and header by occasion state; answered
						// ones fall back to the plain color.
						if (item.requires_response) {
							if (item.cta_occasion_id.HasValue) {
								lblIcon.Text = "\uf073";
								// GetValueOrDefault turns a missing end time into
								// DateTime.MinValue, which is never after now, so a missing end
								// uses the plain color.
								if (item.cta_occasion_end_utc.GetValueOrDefault () > DateTime.UtcNow) {
									lblIcon.SetTextColor (CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor ());
									lblHeader.SetTextColor (CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor ());
								} else {
									lblIcon.SetTextColor ("#1A171B".ConvertHexToColor ());
									lblHeader.SetTextColor ("#1A171B".ConvertHexToColor ());
								}
							} else {
								lblIcon.Text = "\uf045";
								lblIcon.SetTextColor (CoreAssumptions.COLOR_DarkRed.ConvertHexToColor ());
								lblHeader.SetTextColor (CoreAssumptions.COLOR_DarkRed.ConvertHexToColor ());
							}
						} else {
							if (item.cta_occasion_id.HasValue) {
								lblIcon.Text = "\uf073";
							} else {
								lblIcon.Text = "\uf0a1";
							}
							lblIcon.SetTextColor ("#1A171B".ConvertHexToColor ());
							lblHeader.SetTextColor ("#1A171B".ConvertHexToColor ());
						}


						// Answered bulletins show the chosen answer text and a Change button;
						// unanswered ones show a prompt and a filled button.
						if (item.bulletin_response != null && item.bulletin_response.has_responded) {
							if (item.bulletin_response.response_rated.HasValue) {
								
								string color = CoreAssumptions.COLOR_Inactive;
								string message = Container.TalrolioApp.GetLocalizedText (I18NToken.YouResponded, "Your Response: {0}");
								string response = "";
								// Ratings -1, 0 and 1 map to the negative, neutral and positive
								// answer texts and colors. Any other value swaps in the "You Have
								// Responded." message; it has no placeholder, so formatting it
								// with an empty response leaves it unchanged.
								switch (item.bulletin_response.response_rated.Value) {
								case -1:
									response = item.response_negative;
									color = CoreAssumptions.COLOR_DarkRed;
									break;
								case 0:
									response = item.response_neutral;
									color = CoreAssumptions.COLOR_Inactive;
									break;
								case 1:
									response = item.response_positive;
									color = CoreAssumptions.COLOR_DarkGreen;
									break;
								default:
									message = Container.TalrolioApp.GetLocalizedText (I18NToken.YouRespondedLabel, "You Have Responded.");
									break;
								}

								lblResponse.Text = string.Format (message, response);
								lblResponse.SetTextColor (color.ConvertHexToColor ());

								// After any response the button becomes a white "Change Response"
								// with active-colored text, the reverse of the unanswered style.
								btnResponse.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.ResponseCtaChange, "Change Response");
								btnResponse.SetBackgroundColor (Color.White);
								btnResponse.SetTextColor (CoreAssumptions.COLOR_Active.ConvertHexToColor ());

							} else {
								lblResponse.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.YouRespondedLabel, "You Have Responded.");
								lblResponse.SetTextColor (CoreAssumptions.COLOR_Inactive.ConvertHexToColor ());

								btnResponse.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.ResponseCtaChange, "Change Response");
								btnResponse.SetBackgroundColor (Color.White);
								btnResponse.SetTextColor (CoreAssumptions.COLOR_Active.ConvertHexToColor ());
							}
						} else {
							// Unanswered state: filled active-color button with white text.
							lblResponse.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.YouHaventResponded, "You have not yet responded.");
							lblResponse.SetTextColor (CoreAssumptions.COLOR_Inactive.ConvertHexToColor ());

							btnResponse.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.ResponseCta, "Provide Response");
							btnResponse.SetBackgroundColor (CoreAssumptions.COLOR_Active.ConvertHexToColor ());
							btnResponse.SetTextColor (Color.White);
						}

						break;

					default:

						vwResponse.SetGone (true);
						lblIcon.Text = "\uf0a1";
                        lblIcon.SetTextColor("#1A171B".ConvertHexToColor ());
                        lblHeader.SetTextColor("#1A171B".ConvertHexToColor ());

						break;

					}


					lblName.Text = item.account_name;
					imgAvatar.SetImageBitmap (null);
					// Exactly one of the loaded avatar image or the fallback icon view is shown,
					// depending on whether a small image exists.
					if (item.avatar.HasImageSmall ()) {
						imgAvatar.SetHidden (false);
						icnAvatar.SetHidden (true);
						Container.ImageLoader.DisplayImage (
							item.avatar.GetImageSmall (),
							imgAvatar,
							Container.ImageLoaderEllipseOptions);
					} else {
						imgAvatar.SetHidden (true);
						icnAvatar.SetHidden (false);
					}	
				});
		}

		/// <summary>
		/// Re-runs BindData with the current item, owner and cell context; the optimistic actions
		/// call it after each local change and after each rollback.
		/// </summary>
		protected void ReBindData ()
		{
			ExecuteMethod ("ReBindData", () => 
				{
					this.BindData (Owner, this.Context, Data);
				});
		}

		/// <summary>
		/// Only acts when the owner implements IBulletinHost; called after successful view, dismiss
		/// and response updates.
		/// </summary>
		protected void SyncNotificationsIfPossible ()
		{
			ExecuteMethod ("SyncNotificationsIfPossible", () =>
				{
					var host = Owner as IBulletinHost;
					if (host != null)
						host.ClearNotificationIfNeeded ();
				});
		}

		/// <summary>
		/// Shared by header, icon and detail taps. Passive items are marked viewed and Respond
		/// items are dismissed if needed. Accept items need two taps: the first stores a "tapped"
		/// tag of 1 and does nothing else, and the second and later taps dismiss.
		/// </summary>
		protected void DoMarkViewedForPassives ()
		{
			ExecuteMethod ("DoMarkViewedForPassives", () =>
				{
					switch (Data.engagement) {
					case BulletinType.Passive:
						DoMarkViewedIfNeeded ();
						break;
					case BulletinType.Respond:
						DoDismissIfNeeded();
						break;
					case BulletinType.Accept:
						// Example: the first tap reads 0, stores 1 and stops; the next tap reads
						// 1, which is not below 1, so it dismisses.
						int count = Data.TagGetAsInt ("tapped");
						if (count < 1) {
							count++;
							Data.TagSet ("tapped", count.ToString ());
						}else
							DoDismissIfNeeded();
						break;
					}
				});
		}

		/// <summary>
		/// Skips the server call when a viewed time is already recorded.
		/// </summary>
		protected void DoMarkViewedIfNeeded ()
		{
			ExecuteMethod ("DoMarkViewedIfNeeded", () =>
				{
					var request = Data;
					if (request.bulletin_response != null && request.bulletin_response.viewed_utc.HasValue)
						return;

					DoMarkViewed (true);
				});
		}

		/// <summary>
		/// Sets or clears viewed_utc locally, rebinds, then reports it to the server. It restores
		/// the earlier timestamp if the call fails or throws, and on success lets the owner clear
		/// notifications.
		/// </summary>
		protected void DoMarkViewed (bool viewed)
		{
			ExecuteMethodAsync ("DoMarkViewed", async () => 
				{
					var request =  Data;

					// A response object is created on demand, so viewed_utc can be set on items
					// never answered before.
					if (request.bulletin_response == null)
						request.bulletin_response = new BulletinResponse ();

					// Keeps the exact previous timestamp, not just a flag, so a rollback puts back
					// the original value.
					var fallBack = request.bulletin_response.viewed_utc;
					if (viewed) {
						request.bulletin_response.viewed_utc = DateTime.UtcNow;
					} else {
						request.bulletin_response.viewed_utc = null;
					}
					//POPULATE UI WITH CHANGES

					ReBindData ();

					try {
						// The rebind above has already run, so the row shows the new state while
						// this awaits.
						var result = await Container.TalrolioApp.BulletinViewedUnSafeAsync (request.faction_id, request.bulletin_id, viewed);
						if (result == null || result.IsSuccess () == false) {
							request.bulletin_response.viewed_utc = fallBack;
							ReBindData ();
							HUD.ShowErrorWithStatus (Context, result.GetMessage ("Error Processing Request"));
						} else {
							SyncNotificationsIfPossible ();
						}
					} catch (Exception ex) {
						request.bulletin_response.viewed_utc = fallBack;
						ReBindData ();
						HUD.ShowErrorWithStatus (Context, ex.Message);
					}
				});
		}

		/// <summary>
		/// Only items still flagged requires_dismiss reach the server; others return at once.
		/// </summary>
		protected void DoDismissIfNeeded ()
		{
			ExecuteMethod ("DoDismissIfNeeded", () =>
				{
					var request = Data;
					if (!request.requires_dismiss)
						return;

					DoDismiss (true);
				});
		}

		/// <summary>
		/// Sets requires_dismiss to the opposite of the argument, so DoDismiss(false) puts the
		/// requirement back. The usual optimistic update and rollback apply; on success, sticky
		/// items also record or clear dismissed_utc and show a message about the next visit.
		/// </summary>
		protected void DoDismiss (bool dismissed)
		{
			ExecuteMethodAsync ("DoDismiss", async () => 
				{
					var request =  Data;
					// Rollback restores this flag only; the dismissed_utc changes below happen
					// after success.
					var fallBackValue = request.requires_dismiss;

					if (request.bulletin_response == null)
						request.bulletin_response = new BulletinResponse ();

					request.requires_dismiss = !dismissed;

					ReBindData ();


					try {
						var result = await Container.TalrolioApp.BulletinDismissedUnSafeAsync (request.faction_id, request.bulletin_id, dismissed);
						if (result == null || result.IsSuccess () == false) {
							request.requires_dismiss = fallBackValue;
							ReBindData ();
							HUD.ShowErrorWithStatus (Context, result.GetMessage ("Error Processing Request"));
						} else {
							// Only sticky bulletins track dismissed_utc; non-sticky ones just sync
							// notifications.
							if (request.sticky) {

								if (request.bulletin_response == null)
									request.bulletin_response = new BulletinResponse ();


								string message = string.Empty;
								if (dismissed) {
									request.bulletin_response.dismissed_utc = DateTime.UtcNow;
									message = Container.TalrolioApp.GetLocalizedText(I18NToken.WillSuppress, "Item will be suppressed the next time you visit.");
								} else {
									request.bulletin_response.dismissed_utc = null;
									message = Container.TalrolioApp.GetLocalizedText(I18NToken.WillRetain, "Item will be retained the next time you visit.");
								}

								HUD.ShowSuccessWithStatus (Context, message, 1200);
							}
							SyncNotificationsIfPossible ();
						}
					} catch (Exception ex) {
						request.requires_dismiss = fallBackValue;
						ReBindData ();
						HUD.ShowErrorWithStatus (Context, ex.Message);
					}
				});
		}

		/// <summary>
		/// Flips the saved flag, rebinds, and also dismisses the item if it still needs dismissing,
		/// before the server call. On failure only the saved flag is reverted, not the dismiss.
		/// </summary>
		protected void DoToggleBookMark ()
		{
			ExecuteMethodAsync ("DoToggleBookMark", async () => 
				{
					var request = Data;

					var newSaved = !request.saved;
					request.saved = newSaved;

					//POPULATE UI WITH CHANGES
					ReBindData ();
					DoDismissIfNeeded ();

					try {
						var result = await Container.TalrolioApp.BulletinFavoriteUnSafeAsync (request.faction_id, request.bulletin_id, newSaved);
						if (result == null || result.IsSuccess () == false) {
							request.saved = !newSaved;
							ReBindData ();
							HUD.ShowErrorWithStatus (Context, result.GetMessage ("Error Processing Request"));
						} 
					} catch (Exception ex) {
						request.saved = !request.saved;
						ReBindData ();
						HUD.ShowErrorWithStatus (Context, ex.Message);
					}
				});
		}

		/// <summary>
		/// Shows one menu item per principal, anchored on the header. Each item's id and order
		/// equal its list index, which is how PrincipalMenuClicked finds the chosen principal.
		/// </summary>
		protected void PromptPrincipal (List<FactionPublic> principals, Action<Guid> callback)
		{
			ExecuteMethod ("PromptPrincipal", () => 
				{
					_principalList = principals;
					_principalCallback = callback;

					PopupMenu popUp = new PopupMenu (Context, lblHeader);

					Typeface regularFont = FontLoader.GetFont (Context.Assets, CoreAssumptions.FONT_REGULAR);


					for (int i = 0; i < principals.Count; i++) {
						var principal = principals [i];

						var buildString = "For " + principal.principal_name;
				
						var set = new Android.Text.SpannableString (buildString);
						// The whole string gets one span: active color, regular font, size from
						// 15.ToDip.
						set.SetStyleSpan (buildString, buildString, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 15.ToDip (Context));

						popUp.Menu.Add (0, i, i, set);
					}

					popUp.MenuItemClick += PrincipalMenuClicked;
					popUp.Show ();

				});
		}

		/// <summary>
		/// Maps the clicked item id back to an index into _principalList and passes that
		/// principal's id to the stored callback; a null principal_id becomes Guid.Empty.
		/// </summary>
		protected void PrincipalMenuClicked (object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod ("OnDeleteReasonSelected", () => {

				// The index check stops an id past the end of the stored list from being used.
				if (_principalList != null && args.Item.ItemId < _principalList.Count) {
					if (_principalCallback != null) {
						_principalCallback.Invoke (_principalList [args.Item.ItemId].principal_id.GetValueOrDefault ());
					}
				}
			
			});
		}


		/// <summary>
		/// Records a response rating, with three early exits before the optimistic update. A
		/// positive rating on an occasion bulletin only opens the occasion. A positive rating on a
		/// package bulletin may first need a principal: with exactly one match its id is used; with
		/// several and none given, the user is prompted and this method re-enters with
		/// skip_principal_check true.
		/// </summary>
		protected void DoUpdateResponse (bool responded, int? rate, bool skip_principal_check = false, Guid? principal_id = null)
		{
			ExecuteMethodAsync ("DoUpdateResponse", async () => 
				{
					var request = Data;

					//GO INTO OCCASION FLOW
					if (rate.GetValueOrDefault () == 1 && request.cta_occasion_id.HasValue) {
						NavigateToOccasion (request.cta_occasion_id.Value, false);
						return;
					}

					if (skip_principal_check == false && rate.GetValueOrDefault () == 1 && request.cta_package_id != null) {

						// Candidates are the current account's faction memberships whose
						// faction_id matches the bulletin; with none, principal_id stays as
						// passed.
						var principals = Container.TalrolioApp.CurrentAccount.factions_member.Where (x => x.faction_id == request.faction_id).ToList ();

						if (principals.Count == 1) {
							principal_id = principals [0].principal_id;
						}

						if (principal_id.HasValue == false && principals.Count > 1) {
							PromptPrincipal (principals, (Guid id) => {
								DoUpdateResponse (responded, rate, true, id);
							});
							return;
						}
					}

					if (request.bulletin_response == null)
						request.bulletin_response = new BulletinResponse ();
					
					// Snapshot for rollback: response required, rating, and viewed time.
					var fallBackResponseRequired = request.requires_response;
					var fallBackRate = request.bulletin_response.response_rated;
					var fallbackViewed = request.bulletin_response.viewed_utc;

					request.bulletin_response.response_rated = rate;
					// Responding clears requires_response; responded false, used by Mark Unread,
					// sets it again.
					request.requires_response = !responded;
					request.bulletin_response.has_responded = responded;
					// Responding also marks the item viewed, but an existing viewed time is kept.
					if (!request.bulletin_response.viewed_utc.HasValue)request.bulletin_response.viewed_utc = DateTime.UtcNow;
					ReBindData ();

					try {
						var input = new Talrolio.SDK.Models.Requests.BulletinResponseInput () {
							bulletin_id = request.bulletin_id,
							did_responded = responded,
							response_open = string.Empty,
							response_rated = rate,
						};

						// The processing indicator only shows for positive answers that lead to a
						// form or a package; the later branches dismiss it.
						if (rate.GetValueOrDefault() == 1 && (request.cta_form_config_id != null || request.cta_package_id != null)) {
							HUD.Show (Context, Container.TalrolioApp.GetLocalizedText (I18NToken.Processing, "Processing.."));
						}
						var result = await Container.TalrolioApp.BulletinReponseUnSafeAsync (request.faction_id, request.bulletin_id, input);
						if (result == null || result.IsSuccess () == false) {
							request.requires_response = fallBackResponseRequired;
							request.bulletin_response.response_rated = fallBackRate;
							// has_responded is rebuilt as the opposite of the saved
							// requires_response flag rather than from a stored value.
							request.bulletin_response.has_responded = !fallBackResponseRequired;
							request.bulletin_response.viewed_utc = fallbackViewed;
							ReBindData ();
							HUD.ShowErrorWithStatus (Context, result.GetMessage ("Error Processing Request"));
						} else {
							
							SyncNotificationsIfPossible ();

							// After a positive answer, one follow-up runs: a package needs a
							// principal id and shows a success message naming the created
							// document; a form opens its detail screen.
							if (rate.GetValueOrDefault() == 1) {
								if (request.cta_package_id.HasValue && principal_id.HasValue) {
									
									var packageResult = await Container.TalrolioApp.BulletinEnsurePackageUnSafeAsync (
										request.faction_id, 
										request.bulletin_id,
										principal_id.Value
									);

									HUD.Dismiss ();
									if (packageResult.IsSuccess ()) {
										var msg = Container.TalrolioApp.GetLocalizedText (I18NToken.DocumentMessage, "The document '{0}' was just created for you and will appear within a few minutes.");
										HUD.ShowSuccessWithStatus (Context, string.Format (msg, packageResult.message), 3500);
									}

								} else if (request.cta_form_config_id.HasValue) {
									var formResult = await Container.TalrolioApp.BulletinEnsureFormUnSafeAsync(
										request.faction_id, 
										request.bulletin_id
									);
									HUD.Dismiss ();
									if (formResult.IsSuccess ()) {
										var route = FormDetailActivity.CreateRoute (formResult.item, false, request.faction_id);
										if (_fragment != null) {
											_fragment.StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo> (route);
										} else {
											_activity.StartActivity<FormDetailActivity, FormDetailActivity.RouteInfo> (route, finishCurrent: false);
										}
									}
								}else if (request.cta_occasion_id.HasValue) {
									switch (rate) {
									case 0:
									case 1:
										var occasionResult = await Container.TalrolioApp.OccasionGetWithItemsAsync (request.faction_id, request.cta_occasion_id.Value);
										HUD.Dismiss ();
										if (occasionResult.IsSuccess ()) {
											var route = OccasionActivity.CreateRoute (_factionView.FactionPublic, occasionResult.item);
											if (_fragment != null) {
												_fragment.StartActivity<OccasionActivity, OccasionActivity.RouteInfo> (route);
											} else {
												_activity.StartActivity<OccasionActivity, OccasionActivity.RouteInfo> (route, finishCurrent: false);
											}
										}
										break;
									}
								}else {
									HUD.Dismiss ();
								}
							} else {

								// Non-positive answers on occasion bulletins also update the
								// occasion response, 0 to Tentative and -1 to Declined, and are
								// awaited before the indicator is dismissed.
								if (rate.HasValue && request.cta_occasion_id.HasValue) {
									if (rate.Value == 0) {
										await UpdateOccasionResponse (request.cta_occasion_id.Value, AttendingType.Tentative);
									} else if (rate.Value == -1) {
										await UpdateOccasionResponse (request.cta_occasion_id.Value, AttendingType.Declined);
									}
								}

								HUD.Dismiss ();
							}
						}
					} catch (Exception ex) {
						request.requires_response = fallBackResponseRequired;
						request.bulletin_response.response_rated = fallBackRate;
						request.bulletin_response.has_responded = !fallBackResponseRequired;
						ReBindData ();
						HUD.ShowErrorWithStatus (Context, ex.Message);
					}
				});
		}

		/// <summary>
		/// Marks the item viewed if needed, then opens comments through the fragment when there is
		/// one, else through the activity.
		/// </summary>
		protected void NavigateToComments ()
		{
			ExecuteMethod ("NavigateToComments", () => 
				{
					DoMarkViewedIfNeeded ();

					RemarksActivity.RouteInfo route = RemarksActivity.CreateRoute (_factionView.FactionPublic, Data);
					if (_fragment != null) {
						_fragment.StartActivity<RemarksActivity, RemarksActivity.RouteInfo> (route);
					} else {
						_activity.StartActivity<RemarksActivity, RemarksActivity.RouteInfo> (route, finishCurrent: false);
					}
				});
		}

		/// <summary>
		/// Marks viewed if needed, then opens the author's profile built from the bulletin's
		/// account data.
		/// </summary>
		protected void NavigateToPublicProfile ()
		{
			ExecuteMethod ("NavigateToPublicProfile", () => 
				{
					DoMarkViewedIfNeeded ();
					PublicProfileActivity.RouteInfo route = PublicProfileActivity.CreateRoute (Data.faction_id, Data.ToAccountSimple());
					if (_fragment != null) {
						_fragment.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo> (route);
					} else {
						_activity.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo> (route, finishCurrent: false);
					}
				});
		}

		/// <summary>
		/// The passive-view or dismiss step runs on every tap, even when the bulletin has no detail
		/// screen to open.
		/// </summary>
		protected void NavigateToDetail ()
		{
			ExecuteMethod ("NavigateToDetail", () => 
				{
					DoMarkViewedForPassives ();

					if (Data.has_detail) {
						// The faction is looked up among available factions by the bulletin's
						// faction_id.
						var faction = Container.TalrolioApp.GetAvailableFactions (false).FirstOrDefault (x => x.faction_id == Data.faction_id);

						BulletinDetailActivity.RouteInfo route = BulletinDetailActivity.CreateRoute (faction, Data);
						if (_fragment != null) {
							_fragment.StartActivity<BulletinDetailActivity, BulletinDetailActivity.RouteInfo> (route);
						} else {
							_activity.StartActivity<BulletinDetailActivity, BulletinDetailActivity.RouteInfo> (route, finishCurrent: false);
						}
					}
				});
		}

		/// <summary>
		/// Loads the occasion with its items and opens it, showing a loading indicator only when
		/// asked. The lookup uses the faction view's faction id, not the bulletin's.
		/// </summary>
		protected void NavigateToOccasion (Guid occasion_id, bool showLoading)
		{
			ExecuteMethodAsync ("NavigateToOccasion", async () => 
				{
					if (showLoading) {
						HUD.Show (Context, Container.TalrolioApp.GetLocalizedText (I18NToken.Loading, "Loading.."));
					}
					var occasionResult = await Container.TalrolioApp.OccasionGetWithItemsAsync (_factionView.FactionPublic.faction_id, occasion_id);					
					HUD.Dismiss ();
					if (occasionResult.IsSuccess ()) {
						var route = OccasionActivity.CreateRoute (_factionView.FactionPublic, occasionResult.item);
						if (_fragment != null) {
							_fragment.StartActivity<OccasionActivity, OccasionActivity.RouteInfo> (route);
						} else {
							_activity.StartActivity<OccasionActivity, OccasionActivity.RouteInfo> (route, finishCurrent: false);
						}
					}
				});
		}

		/// <summary>
		/// An answered Respond bulletin tied to an occasion opens the occasion directly; everything
		/// else goes to the response menu.
		/// </summary>
		protected void PromptResponseOrNavigate ()
		{
			ExecuteMethod ("PromptResponseOrNavigate", () => 
				{
					if (Data.engagement == BulletinType.Respond && Data.cta_occasion_id.HasValue) {
						if (Data.requires_response == false) {
							NavigateToOccasion (Data.cta_occasion_id.Value, true);
							return;
						}
					}

					PromptResponse ();
				});
		}

		/// <summary>
		/// Builds a popup from the shared response menu resource and adapts it to the engagement
		/// type. Each title is a glyph, two spaces and text, styled as two spans so the glyph uses
		/// the icon font and the text the regular font in the same color.
		/// </summary>
		protected void PromptResponse ()
		{
			ExecuteMethod ("PromptResponse", () => 
				{
					Typeface awesomeFont = FontLoader.GetFont (Context.Assets, CoreAssumptions.FONT_AWESOME);
					Typeface regularFont = FontLoader.GetFont (Context.Assets, CoreAssumptions.FONT_REGULAR);

					PopupMenu popUp = null;
					Android.Text.ISpannable label = null;
					switch (Data.engagement) {

					case BulletinType.Respond: 
						{
							popUp = new PopupMenu (Context, btnResponse);
							popUp.Inflate (Resource.Menu.menu_response);

							{
								var awesome = "\uf073";
								// The occasion label comes from the faction's naming settings,
								// which is why this menu needs _factionView.
								var regular = "  " + string.Format (Container.TalrolioApp.GetLocalizedText (I18NToken.ViewX, "View {0}"), _factionView.FactionPublic.naming.occasion);
								var buildString = awesome + regular;

								label = new Android.Text.SpannableString (buildString);
								label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, "#1A171B".ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
								label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, "#1A171B".ConvertHexToColor (), regularFont, 15.ToSp (Context));
								popUp.Menu.FindItem (Resource.Id.menuOpen).SetTitle (label);
							}
							{
								var awesome = "\uf056";
								var regular = "  " + Data.response_negative;
								var buildString = awesome + regular;

								label = new Android.Text.SpannableString (buildString);
								label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkRed.ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
								label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkRed.ConvertHexToColor (), regularFont, 15.ToSp (Context));
								popUp.Menu.FindItem (Resource.Id.menuNegative).SetTitle (label);
							}
							{
								var awesome = "\uf192";
								var regular = "  " + Data.response_neutral;
								var buildString = awesome + regular;

								label = new Android.Text.SpannableString (buildString);
								label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_Inactive.ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
								label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, CoreAssumptions.COLOR_Inactive.ConvertHexToColor (), regularFont, 15.ToSp (Context));
								popUp.Menu.FindItem (Resource.Id.menuNeutral).SetTitle (label);
							}
							{
								var awesome = "\uf055";
								var regular = "  " + Data.response_positive;
								var buildString = awesome + regular;

								label = new Android.Text.SpannableString (buildString);
								label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
								label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, CoreAssumptions.COLOR_DarkGreen.ConvertHexToColor (), regularFont, 15.ToSp (Context));
								popUp.Menu.FindItem (Resource.Id.menuPositive).SetTitle (label);
							}
							{
								var awesome = "\uf112";
								var regular = "  " + Container.TalrolioApp.GetLocalizedText (I18NToken.MarkUnRead, "Mark Unread");
								var buildString = awesome + regular;

								label = new Android.Text.SpannableString (buildString);
								label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
								label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 15.ToSp (Context));
								popUp.Menu.FindItem (Resource.Id.menuUnread).SetTitle (label);
							}

							//Only Occasions has an "Open"
							if (Data.cta_occasion_id.HasValue == false) {
								popUp.Menu.FindItem (Resource.Id.menuOpen).SetVisible (false);
							}

							// Mark Unread is offered only when there is no occasion and the
							// response is already given.
							if (Data.cta_occasion_id.HasValue || Data.requires_response) {
								popUp.Menu.FindItem (Resource.Id.menuUnread).SetVisible (false);
							}

							popUp.MenuItemClick += OnResponseChosen;
							popUp.Show ();
						}
						break;

					case BulletinType.Accept: 

						{
							// An Accept item that still needs action is dismissed straight away
							// instead of showing a menu. Otherwise the menu keeps only Mark
							// Unread, plus Open for occasions, and that choice goes to
							// DoDismiss(false).
							if (Data.requires_dismiss || Data.requires_response) {
								DoDismissIfNeeded ();
							} else {
								popUp = new PopupMenu (Context, btnResponse);
								popUp.Inflate (Resource.Menu.menu_response);

								{
									var awesome = "\uf112";
									var regular = "  " + Container.TalrolioApp.GetLocalizedText (I18NToken.MarkUnRead, "Mark Unread");
									var buildString = awesome + regular;

									label = new Android.Text.SpannableString (buildString);
									label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
									label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 15.ToSp (Context));

									//Only Occasions has an "Open"
									if (Data.cta_occasion_id.HasValue == false) {
										popUp.Menu.FindItem (Resource.Id.menuOpen).SetVisible (false);
									}

									popUp.Menu.FindItem (Resource.Id.menuUnread).SetTitle (label);
								}
								popUp.Menu.FindItem (Resource.Id.menuNegative).SetVisible (false);
								popUp.Menu.FindItem (Resource.Id.menuNeutral).SetVisible (false);
								popUp.Menu.FindItem (Resource.Id.menuPositive).SetVisible (false);

								popUp.MenuItemClick += OnDismissChosen;
								popUp.Show ();
							}
						}
						break;

					case BulletinType.Passive:

						// An unviewed Passive item is marked viewed on tap. A viewed one offers
						// Mark Unread, which clears viewed_utc through OnStandardChosen.
						if (Data.bulletin_response == null || Data.bulletin_response.viewed_utc.HasValue == false) {
							DoMarkViewedIfNeeded ();
						}
						else {
							popUp = new PopupMenu (Context, btnResponse);
							popUp.Inflate (Resource.Menu.menu_response);

							{
								var awesome = "\uf112";
								var regular = "  " + Container.TalrolioApp.GetLocalizedText (I18NToken.MarkUnRead, "Mark Unread");
								var buildString = awesome + regular;

								label = new Android.Text.SpannableString (buildString);
								label.SetStyleSpan (buildString, awesome, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), awesomeFont, 15.ToSp (Context));
								label.SetStyleSpan (buildString, regular, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 15.ToSp (Context));

								//Only Occasions has an "Open"
								if (Data.cta_occasion_id.HasValue == false) {
									popUp.Menu.FindItem (Resource.Id.menuOpen).SetVisible (false);
								}

								popUp.Menu.FindItem (Resource.Id.menuUnread).SetTitle (label);
							}
							popUp.Menu.FindItem (Resource.Id.menuNegative).SetVisible (false);
							popUp.Menu.FindItem (Resource.Id.menuNeutral).SetVisible (false);
							popUp.Menu.FindItem (Resource.Id.menuPositive).SetVisible (false);

							popUp.MenuItemClick += OnStandardChosen;
							popUp.Show ();
						}

						break;
					}
				});
		}

		protected void OnStandardChosen (object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod ("OnUploadSelected", () => {

				if (args.Item.ItemId == Resource.Id.menuUnread) {
					DoMarkViewed (false);
				}

			});
		}

		/// <summary>
		/// Maps menu ids to DoUpdateResponse: negative -1, neutral 0, positive 1. Unread sends
		/// responded false with no rating, which sets requires_response again.
		/// </summary>
		protected void OnResponseChosen (object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod ("OnResponseChosen", () =>
				{
					if (args.Item.ItemId == Resource.Id.menuNegative) {
						DoUpdateResponse (true, -1);
					} else if (args.Item.ItemId == Resource.Id.menuNeutral) {
						DoUpdateResponse (true, 0);
					} else if (args.Item.ItemId == Resource.Id.menuPositive) {
						DoUpdateResponse (true, 1);
					} else if (args.Item.ItemId == Resource.Id.menuUnread) {
						DoUpdateResponse (responded: false, rate: null);
					} else if (args.Item.ItemId == Resource.Id.menuOpen) {
						// Open is only visible for occasion bulletins, so cta_occasion_id has a
						// value here.
						var occasion_id = Data.cta_occasion_id;
						NavigateToOccasion (occasion_id.Value, true);
					}
				});
		}

		protected void OnDismissChosen (object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod ("OnDismissChosen", () =>
				{

					if (args.Item.ItemId == Resource.Id.menuUnread) {
						DoDismiss (false);
					}
				});
		}

		/// <summary>
		/// Builds the overflow menu. Each item's id is the count of keys added so far, and
		/// menuItems records the matching key, so BrowseMenuClicked can turn an id back into an
		/// action. Example: non-sticky gives 0 "read" and 1 "archive"; sticky and dismissable gives
		/// 0 "read" and 1 "dismiss".
		/// </summary>
		protected void ShowBrowseMore ()
		{
			ExecuteMethod ("ShowBrowseMore", () => 
				{
					var selectedFaction = Container.TalrolioApp.CurrentAccount.GetFaction (Data.faction_id);

					PopupMenu popUp = new PopupMenu (Context, lblEllipse);
					Typeface regularFont = FontLoader.GetFont (Context.Assets, CoreAssumptions.FONT_REGULAR);
					Typeface awesomeFont = FontLoader.GetFont (Context.Assets, CoreAssumptions.FONT_AWESOME);
					List<string> menuItems = new List<string>();

					var icn = "\uf2b7";
					var lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.BrowseMarkUnread, "Mark Unread");
					// The first item's label follows the current state: read items offer Mark
					// Unread and unread ones Mark read. For Accept and Respond, "read" means no
					// dismiss is pending.
					switch (Data.engagement) {
					case BulletinType.Passive:
						if (Data.bulletin_response != null && Data.bulletin_response.viewed_utc.HasValue) {
							icn = "\uf2b7";
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.BrowseMarkUnread, "Mark Unread");
						} else {
							icn = "\uf003";
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.BrowseMarkRead, "Mark read");
						}
						break;
					case BulletinType.Accept:
					case BulletinType.Respond:
						if (Data.requires_dismiss) {
							icn = "\uf003";
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.BrowseMarkRead, "Mark read");
						} else {
							icn = "\uf2b7";
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.BrowseMarkUnread, "Mark Unread");
						}
						break;
					default:

						break;
					}

					var buildString = icn + "  " + lbl;
					var set = new Android.Text.SpannableString (buildString);
					set.SetStyleSpan (buildString, icn, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), awesomeFont, 19.ToSp(Context));
					set.SetStyleSpan (buildString, lbl, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 16.ToSp(Context));
					popUp.Menu.Add (0, menuItems.Count, menuItems.Count, set);
					menuItems.Add ("read");

					// Only non-sticky bulletins can be archived; the label flips once archived_utc
					// is set.
					if (Data.sticky == false) 
					{
						icn = "\uf187";
						// Comparing to true makes a missing response count as not archived.
						if (Data.bulletin_response?.archived_utc.HasValue == true) {
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.Unarchive, "Un-Archive");
						} else {
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.Archive, "Archive");
						}

						buildString = icn + "  " + lbl;
						set = new Android.Text.SpannableString (buildString);
						set.SetStyleSpan (buildString, icn, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), awesomeFont, 19.ToSp(Context));
						set.SetStyleSpan (buildString, lbl, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 16.ToSp(Context));
						popUp.Menu.Add (0, menuItems.Count, menuItems.Count, set);
						menuItems.Add ("archive");
					}

					// Sticky bulletins that allow dismissing get a Dismiss or Retain toggle,
					// chosen by whether dismissed_utc is set.
					if (Data.sticky == true && Data.permanence_kind == PermanenceKind.Dismissable) 
					{
						var custIcn = "";
						if (Data.bulletin_response?.dismissed_utc == null) {
							custIcn = "\uf014  ";
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.Dismiss, "Dismiss");
						} else {
							custIcn = "\uf01c  ";
							lbl = Container.TalrolioApp.GetLocalizedText (I18NToken.Retain, "Retain");
						}

						buildString = custIcn + lbl;
						set = new Android.Text.SpannableString (buildString);
						set.SetStyleSpan (buildString, custIcn, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), awesomeFont, 19.ToSp(Context));
						set.SetStyleSpan (buildString, lbl, TypefaceStyle.Normal, CoreAssumptions.COLOR_Active.ConvertHexToColor (), regularFont, 16.ToSp(Context));
						popUp.Menu.Add (0, menuItems.Count, menuItems.Count, set);
						menuItems.Add ("dismiss");
					}

					// The lambda keeps this call's own menuItems list, so each popup resolves ids
					// against the keys it was built with.
					var popHandler = new EventHandler<PopupMenu.MenuItemClickEventArgs> ((object sender, PopupMenu.MenuItemClickEventArgs args) =>
						{
							BrowseMenuClicked (menuItems, sender, args);
						});
					popUp.MenuItemClick += popHandler;
					popUp.Show ();
				});
		}

		/// <summary>
		/// Reverses the id-to-key mapping built by ShowBrowseMore and runs the matching toggle.
		/// </summary>
		protected void BrowseMenuClicked (List<string> menuItems, object sender, PopupMenu.MenuItemClickEventArgs args)
		{
			ExecuteMethod ("BrowseMenuClicked", () =>
				{
					var clkItem = menuItems [args.Item.ItemId];


					switch (clkItem) {
					case "read":
						switch (Data.engagement) {
						case BulletinType.Passive:
							var viewed = false;
							if (Data.bulletin_response != null && Data.bulletin_response.viewed_utc.HasValue == true) {
								viewed = true;
							} 
							// Passive read toggles viewed_utc: viewed items are cleared and
							// unviewed ones are marked.
							DoMarkViewed (!viewed);
							break;
						case BulletinType.Accept:
						case BulletinType.Respond:
							// If a dismiss is pending it is done; if not, DoDismiss(false) brings
							// the requirement back.
							DoDismiss (Data.requires_dismiss);
							break;
						default:
							break;

						}
						break;
					case "archive":
						ArchiveRow (Data);
						break;
					case "dismiss":
						DateTime? dismissed = Data.bulletin_response?.dismissed_utc;
						// A set dismissed_utc leads to DoDismiss(false), meaning retain; a missing
						// one leads to a dismiss.
						DoDismiss (!dismissed.HasValue);
						break;
					default:
						break;

					}

				});
		}

		/// <summary>
		/// Fetches the occasion and submits an attendance answer for the current account. It
		/// returns the task so DoUpdateResponse can await it before closing the indicator.
		/// </summary>
		protected Task UpdateOccasionResponse (Guid occasion_id, AttendingType attending)
		{
			return ExecuteMethodAsync ("DeclineOccasion", async () => 
				{
					var result = await Container.TalrolioApp.OccasionGetWithItemsAsync (Data.faction_id, occasion_id);

					if (result.IsSuccess ()) {
						OccasionResponse response = null;
						if (result.item.occasion_response != null) {
							// The JSON round trip makes a separate copy of the existing response,
							// so setting the answer below does not change the fetched occasion
							// object.
							response = Newtonsoft.Json.JsonConvert.DeserializeObject<OccasionResponse> (Newtonsoft.Json.JsonConvert.SerializeObject (result.item.occasion_response));
						} 
						// With no earlier response, a new one is built for this occasion, account
						// and the current time.
						if (response == null)
							response = new OccasionResponse () {
								occasion_id = occasion_id,
								account_id = Container.TalrolioApp.CurrentAccount.account_id,
								response_utc = DateTime.UtcNow
							};
						response.response = attending;

						await Container.TalrolioApp.OccasionSubmitResponseAsync (Data.faction_id, response);
					}
				});
		}

		/// <summary>
		/// Unlike the other toggles this is not optimistic: the item only changes after the server
		/// succeeds. The direction comes from archived_utc, so archived items are un-archived and
		/// all others archived.
		/// </summary>
		protected void ArchiveRow (Bulletin item)
		{
			ExecuteMethodAsync ("ArchiveRow", async () => 
				{
					try {

						var archive = true;
						if (item.bulletin_response != null && item.bulletin_response.archived_utc.HasValue) {
							archive = false;
						}

						HUD.Show (Context, Container.TalrolioApp.GetLocalizedText (I18NToken.Processing, "Processing.."));
						var result = await Container.TalrolioApp.BulletinArchivedUnSafeAsync (item.faction_id, item.bulletin_id, archive);
						if (result.IsSuccess ()) {
							HUD.Dismiss ();
							// List adapter changes are made on the main thread, as Android
							// requires for data behind a visible list.
							ExecuteMethodOnMainThread ("ArchiveRow", () => {
								IListAdapterHost host = null;
								if (_fragment != null) {
									host = _fragment as IListAdapterHost;
								} else {
									host = _activity as IListAdapterHost;
								}

								// Archiving stamps the item and removes it from the list when the
								// host's adapter is a CoreArrayAdapter<Bulletin>; un-archiving
								// only clears the fields, so the row stays.
								if (archive) {
									if (item.bulletin_response == null)
										item.bulletin_response = new BulletinResponse ();
									item.bulletin_response.archived_utc = DateTime.UtcNow;
									item.bulletin_response.is_archived = true;

									if (host != null) {
										var adapt = host.ListAdapter as CoreArrayAdapter<Bulletin>;
										if (adapt != null) {
											adapt.Remove (item);
										}
									}
								} else {
									item.bulletin_response.archived_utc = null;
									item.bulletin_response.is_archived = false;
								}

								if (host != null)
									host.ListAdapter.NotifyDataSetChanged ();
							});


						} else {
							HUD.ShowErrorWithStatus (Context, result.GetMessage ("Error Processing Request"));
						}
					} catch (Exception ex) {
						HUD.ShowErrorWithStatus (Context, ex.Message);
					}
				});
		}

		/// <summary>
		/// Header and icon taps go through the passive-view path, so an Accept item needs a second
		/// tap on either to dismiss.
		/// </summary>
		void lblHeader_Click (object sender, EventArgs e)
		{
			DoMarkViewedForPassives ();
		}

		void lblIcon_Click (object sender, EventArgs e)
		{
			DoMarkViewedForPassives ();
		}

		/// <summary>
		/// The button and the response label behave the same: open an occasion or show the response
		/// menu.
		/// </summary>
		void btnResponse_Click (object sender, EventArgs e)
		{
			PromptResponseOrNavigate ();
		}

		void lblResponse_Click (object sender, EventArgs e)
		{
			PromptResponseOrNavigate ();
		}

		void lblComments_Click (object sender, EventArgs e)
		{
			NavigateToComments ();
		}

		/// <summary>
		/// Cover, More and summary taps all lead to NavigateToDetail, which first runs the
		/// passive-view step.
		/// </summary>
		void imgCover_Click (object sender, EventArgs e)
		{
			NavigateToDetail ();
		}

		void lblMore_Click (object sender, EventArgs e)
		{
			NavigateToDetail ();
		}

		void lblSummary_Click (object sender, EventArgs e)
		{
			NavigateToDetail ();
		}

		/// <summary>
		/// The bookmark toggle also dismisses an item that is still waiting to be dismissed.
		/// </summary>
		void lblSaved_Click (object sender, EventArgs e)
		{
			DoToggleBookMark ();
		}

		/// <summary>
		/// Opens the overflow menu with the read, archive and dismiss options.
		/// </summary>
		void lblEllipse_Click (object sender, EventArgs e)
		{
			ShowBrowseMore ();
		}

		/// <summary>
		/// The avatar image and its fallback icon both open the author's public profile.
		/// </summary>
		void icnAvatar_Click (object sender, EventArgs e)
		{
			NavigateToPublicProfile ();
		}

		void imgAvatar_Click (object sender, EventArgs e)
		{
			NavigateToPublicProfile ();
		}
	}
}
