/*
 * Shows a member's public profile within a faction. The header, handle and avatar come from the
 * view model's account, and a list of profile rows comes from the view model's data, with each
 * row's ui_tag choosing its cell type. OnCreate reads the route, creates the view model with this
 * activity as its view, wires the buttons and calls Start. The view model then calls back
 * BindData, AddData and OnDataRefreshing, which run on the main thread. Row taps return through
 * OnActionSelected, and results from the command form and the principal editor come back through
 * OnActivityResult, told apart by request code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrolio;
using Talrolio.Droid;
using Talrolio.SDK;
using Talrolio.SDK.Models;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Graphics.Drawables;
using Android.Graphics;

using Newtonsoft.Json;
using Form = Talrolio.SDK.Models.Form;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[global::Android.App.ActivityAttribute (Label = "Social Talrolio", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio")]
	public class PublicProfileActivity : BaseActivity, IDataListViewModelView<PublicProfileData>
	{
		/// <summary>
		/// Set when leaving to edit the profile, so that OnResume rebinds the header once the user
		/// returns; it is cleared after that one rebind.
		/// </summary>
		private bool _shouldBindAccountOnAppear = false;
		/// <summary>
		/// OnActivityResult uses these request codes to tell a finished command form (173) from a
		/// finished principal edit (172).
		/// </summary>
		private int _executeCommandCode = 173;
		private int _editProfileCode = 172;

		public class RouteInfo
		{
			public AccountSimple account
			{ 
				get; 
				set; 
			}

			public Guid faction_id
			{ 
				get; 
				set; 
			}
		}	

		public RouteInfo Route {get; set;}

		/// <summary>
		/// Builds the route that OnCreate reads back through GetRoute; the faction id and the
		/// account decide whose profile is shown.
		/// </summary>
		public static RouteInfo CreateRoute(
			Guid faction_id,
			AccountSimple account)
		{
			return new RouteInfo {
				faction_id = faction_id,
				account = account
			};
		}

		public PublicProfileActivity ()
			: base("PublicProfileActivity")
		{
		}
			
		protected TextView btnClose 
		{ 
			get { return GetControl<TextView> (Resource.Id.btnClose);} 
		}
	
		protected TextView lblHeader 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblHeader);} 
		}
	
		protected ListView lvData 
		{ 
			get { return GetControl<ListView> (Resource.Id.lvData);} 
		}
	
		protected Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout srlRefresh 
		{ 
			get { return GetControl<Talrolio.Native.Droid.Core.Controls.CoreSwipeRefreshLayout> (Resource.Id.srlRefresh);} 
		}
	
		protected TextView lblEdit 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblEdit);} 
		}

		protected TextView lblHandle 
		{ 
			get { return GetControl<TextView> (Resource.Id.lblHandle);} 
		}

		protected ImageView imgAvatar 
		{ 
			get { return GetControl<ImageView> (Resource.Id.imgAvatar);} 
		}

		protected TextView icnAvatar 
		{ 
			get { return GetControl<TextView> (Resource.Id.icnAvatar);} 
		}

		public Native.ViewModel.PublicProfileViewModel ViewModel {get; set;}
		public CoreArrayAdapter<PublicProfileData> ListAdapter {get; set;}
			
		protected override void OnCreate (Bundle savedInstanceState)
		{
			ExecuteMethod ("OnCreate", delegate {

				base.OnCreate (savedInstanceState);

				// The route must be read before the view model is built, because the faction id
				// and the account come from it.
				Route = this.GetRoute<RouteInfo> ();
				ViewModel = new Talrolio.Native.ViewModel.PublicProfileViewModel (this, Route.faction_id, Route.account);

				SetContentView (Resource.Layout.activity_publicprofile);

				btnClose.Click += btnClose_Click;
				lblEdit.Click += lblEdit_Click;

				lblHeader.Text = ViewModel.Text_Title;

				// Edit is offered only when the shown account is the signed-in account. BindData
				// later recomputes this from the loaded rows and makes the label gone rather than
				// hidden.
				if (ViewModel.Account.account_id == TalrolioApp.CurrentAccount.account_id) {
					lblEdit.SetHidden (false);
				}
				else {
					lblEdit.SetHidden (true);
				}

				srlRefresh.OnRefreshRequested = RefreshLayout_RefreshRequested;

				ViewModel.Start ();

				// The header is bound straight away from the route's account, without waiting for
				// the list rows.
				BindAccountData ();
			});
		}	
		
		protected override void OnResume ()
		{
			ExecuteMethod ("OnResume", delegate {

				base.OnResume ();
				
				ViewModel.OnAppear ();
				// The rebind runs after ViewModel.OnAppear, and the flag is reset so later resumes
				// skip it.
				if (_shouldBindAccountOnAppear == true) {
					BindAccountData ();
					_shouldBindAccountOnAppear = false;
				}
			});
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			// Uses the same hold and slide-down pair as the close button.
			this.OverridePendingTransitionDefault (Resource.Animation.hold, Resource.Animation.slide_down);
		}

		protected override void OnActivityResult (
			int requestCode,
			[GeneratedEnum] Result resultCode,
			Intent data)
		{
			ExecuteMethod ("OnActivityResult", delegate {

				base.OnActivityResult (requestCode, resultCode, data);

				// A command form that finished with Ok also closes this profile.
				if (resultCode == Result.Ok && requestCode == _executeCommandCode) {
					Finish ();
				}
				if (resultCode == Result.Ok && requestCode == _editProfileCode) {
					// The edited principal is read back as JSON under "item_json". An empty or
					// missing extra leaves the view model and the header unchanged.
					string json = data.GetStringExtra ("item_json");

					if (!String.IsNullOrEmpty (json)) {
						Principal principal = Newtonsoft.Json.JsonConvert.DeserializeObject<Principal> (json);
						ViewModel.PrincipalUpdated (principal);
						BindAccountData ();
					}
				}
			});
		}
		
		#region IDataListViewModelView implementation
		
		public void BindData (bool live_data, List<PublicProfileData> data)
		{
			ExecuteMethodOnMainThread ("BindData", delegate {
				// The adapter is created on the first call and afterwards only given the view
				// model's current list, so the ListView keeps a single adapter. The rows shown are
				// ViewModel.Data rather than the list passed in.
				if (ListAdapter == null) {
					ListAdapter = new CoreArrayAdapter<PublicProfileData> (
						this,
						this, 
						ViewModel.Data,
						CellCreate,
						CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else {
					ListAdapter.ReplaceData (ViewModel.Data);
					ListAdapter.NotifyDataSetChanged ();
				}

				bool acct = false;
				if (ViewModel.Data != null) {
					// Edit stays visible only if some "account" row belongs to the signed-in
					// account. A null list, or one with no such row, makes the label gone.
					acct = ViewModel.Data.Any (x => x.ui_tag == "account" && x.account.account_id == TalrolioApp.CurrentAccount.account_id);
				}

				lblEdit.SetGone(!acct);
			});
		}
		
		public void AddData (List<PublicProfileData> data)
		{
			ExecuteMethodOnMainThread ("AddData", delegate {
				
				if (ListAdapter == null) {
					ListAdapter = new CoreArrayAdapter<PublicProfileData> (
						this,
						this, 
						ViewModel.Data,
						CellCreate,
						CellGetType);
					lvData.Adapter = ListAdapter;
				}
				else {
					ListAdapter.ReplaceData (ViewModel.Data);
					ListAdapter.NotifyDataSetChanged ();
				}
			});
		}

		public void OnDataRefreshing (bool refreshing)
		{
			ExecuteMethodOnMainThread ("OnDataRefreshing", delegate {

				srlRefresh.Refreshing = refreshing;
			});
		}

		public void OnDataGettingMore (bool gettingMore)
		{
		}

		#endregion

		#region ListView adapter

		/// <summary>
		/// "action" and "command" rows share the action cell, and any other or null tag gets the
		/// field cell. CellGetType mirrors this switch, and the two must stay in step so that the
		/// type reported for a position matches the cell created for it.
		/// </summary>
		private CoreCell<PublicProfileData> CellCreate (int position, View convertView, ViewGroup parent)
		{
			return ExecuteFunction ("CellCreate", delegate {
				PublicProfileData item = ViewModel.Data [position];

				switch (item.ui_tag) {
				case "action":
				case "command":
					return new CellPublicProfileAction ();
					
				case "header":
					return new CellPublicProfileHeader ();

				case "account":
					return new CellPublicProfileAccount ();

				default:
					return new CellPublicProfileField ();
				}
			});
		}

		private Type CellGetType (int position)
		{
			return ExecuteFunction ("CellGetType", delegate {
				PublicProfileData item = ViewModel.Data [position];

				switch (item.ui_tag) {
				case "action":
				case "command":
					return typeof(CellPublicProfileAction);
                    
				case "header":
					return typeof(CellPublicProfileHeader);

				case "account":
					return typeof(CellPublicProfileAccount);
                    
				default:
					return typeof(CellPublicProfileField);
				}
			});
		}

		#endregion

		#region Actions
		
		public void OnActionSelected (PublicProfileData item)
		{
			ExecuteMethod ("OnActionSelected", delegate {

				// The faction is needed by the conversation and search routes below.
				FactionPublic faction = TalrolioApp.GetAvailableFaction (Route.faction_id, false);

				if (item.ui_tag == "command") {
					// For command rows the item's name holds the command id. new Guid throws a
					// FormatException if that name is not a valid GUID.
					Guid command_id = new Guid(item.name);
					Command command = ViewModel.Commands.FirstOrDefault (x => x.command_id == command_id);
					if (command != null) {
						PrepareCommand (command);
					}
				}
				else if (item.ui_tag == "account") {
					PublicProfileActivity.RouteInfo routePublicProfile = PublicProfileActivity.CreateRoute (ViewModel.FactionID, item.account);
					this.StartActivity<PublicProfileActivity, PublicProfileActivity.RouteInfo> (routePublicProfile, false, true, Resource.Animation.slide_up, Resource.Animation.hold);
				}
				else {
					// Other rows are dispatched by name, and names other than these three do
					// nothing.
					switch (item.name) {
						
					case "conversation":
						Conversation conversation = ViewModel.GenerateConversation ();
						ConversationActivity.RouteInfo routeConversation = ConversationActivity.CreateRoute (faction, conversation, null);
						this.StartActivity<ConversationActivity, ConversationActivity.RouteInfo> (routeConversation, false, true, Resource.Animation.slide_up, Resource.Animation.hold);
						break;

					case "search":
						string search = TalrolioApp.GenerateSearchByString (ViewModel.Account.GetHandle (true));
						SearchActivity.RouteInfo routeSearch = SearchActivity.CreateRoute (faction, search);
						this.StartActivity<SearchActivity, SearchActivity.RouteInfo> (routeSearch, false, true, Resource.Animation.slide_up, Resource.Animation.hold);
						break;

					case "form":
						CompletedFormsActivity.RouteInfo routeForms = CompletedFormsActivity.CreateRoute (Route.faction_id, ViewModel.Account);
						this.StartActivity<CompletedFormsActivity, CompletedFormsActivity.RouteInfo> (routeForms, false, true, Resource.Animation.slide_up, Resource.Animation.hold);
						break;
					}
				}
			});
		}

		public void PrepareCommand (Command command)
		{
			ExecuteMethodAsync ("PrepareCommand", async delegate {
				try {
					
					// The HUD stays up until the result is known. Success dismisses it before the
					// form opens, while a failure or an exception replaces it with an error shown
					// for 1500 ms.
					HUD.Show (this, ViewModel.Text_General_Loading);
					
					ItemResult<Form> result = await ViewModel.PrepareCommand (command.command_id);
					
					if (result.IsSuccess ()) {
						HUD.Dismiss ();
						
						FormDetailActivity.RouteInfo routeFormDetail = FormDetailActivity.CreateRoute (result.item, false, ViewModel.Faction.faction_id, ViewModel.CommandInput);
						// Started for a result with _executeCommandCode, so a form that completes
						// with Ok also closes this activity through OnActivityResult.
						this.StartActivityForResult<FormDetailActivity, FormDetailActivity.RouteInfo> (routeFormDetail, this._executeCommandCode, true, Resource.Animation.slide_up, Resource.Animation.hold);
					} else {
						HUD.ShowErrorWithStatus (this, ViewModel.Text_General_UnableToLoad, 1500);
					}
					
				} catch (Exception ex) {
					LogError (ex, "PrepareCommand");
					HUD.ShowErrorWithStatus (this, ViewModel.Text_General_UnableToLoad, 1500);
				}
			});
		}

		#endregion

		#region UI

		public void BindAccountData ()
		{
			ExecuteMethodOnMainThread ("BindAccountData", delegate {
				
				// A null or empty handle clears the label rather than showing a bare "@".
				if (!String.IsNullOrEmpty (ViewModel.Account.handle)) {
					lblHandle.Text = string.Format ("@{0}", ViewModel.Account.handle);
				} else {
					lblHandle.Text = string.Empty;
				}

				lblHeader.Text = ViewModel.Text_Title;

				// Only one of the two views is shown: the image view when a medium avatar exists,
				// otherwise the placeholder icon.
				if (ViewModel.Account.avatar.HasImageMedium ()) {
					icnAvatar.SetHidden (true);
					imgAvatar.SetHidden (false);

					Container.ImageLoader.DisplayImage (
						ViewModel.Account.avatar.GetImageMedium (),
						imgAvatar,
						Container.ImageLoaderEllipseOptions);
				}
				else {
					icnAvatar.SetHidden (false);
					imgAvatar.SetHidden (true);
				}
			});
		}
		
		#endregion

		#region Edit Profile

		private void NavigateToEditProfile ()
		{
			ExecuteMethodAsync ("NavigateToEditProfile", async delegate {

				// Set before either path, so OnResume rebinds the header on return whichever
				// editor was opened.
				_shouldBindAccountOnAppear = true;
				// Delegate principals are fetched by id first and then edited in
				// PrincipalActivity; any other account opens ProfileActivity directly.
				if (ViewModel.Account.ui_text == "principal_as_delegate") {
					
					try {
						HUD.Show (this, ViewModel.Text_General_Loading);
						
						ItemResult<Principal> result = await Container.TalrolioApp.PrincipalGetById (ViewModel.FactionID, ViewModel.Account.account_id);

						if (result.IsSuccess ()) {
							HUD.Dismiss ();
							NavigateToEditPrincipal (result.item);
						} else {
							HUD.ShowErrorWithStatus (this, ViewModel.Text_General_UnableToLoad, 1500);
						}

					} catch (Exception ex) {
						// Unlike PrepareCommand, this shows the exception's own message.
						HUD.ShowErrorWithStatus (this, ex.Message, 1500);
					}
				}
				else {
					this.StartActivity<ProfileActivity>(false, true);
				}
			});
		}

		private void NavigateToEditPrincipal (Principal principal)
		{
			ExecuteMethodOnMainThread ("NavigateToEditPrincipal", delegate {
				
				PrincipalActivity.RouteInfo route = PrincipalActivity.CreateRoute (principal);
				// Started with _editProfileCode, so OnActivityResult applies the returned
				// principal.
				this.StartActivityForResult<PrincipalActivity, PrincipalActivity.RouteInfo> (route, _editProfileCode, true, Resource.Animation.slide_up, Resource.Animation.hold); 
			});
		}
		
		#endregion
		#region Action Handlers
		
		void btnClose_Click (object sender, EventArgs e)
		{
			ExecuteMethod ("btnClose_Click", delegate {

				this.FinishWithAnimation (Resource.Animation.hold, Resource.Animation.slide_down);
			});
		}

		void lblEdit_Click (object sender, EventArgs e)
		{
			NavigateToEditProfile ();
		}

		private void RefreshLayout_RefreshRequested ()
		{
			ExecuteMethodOnMainThread ("RefreshLayout_RefreshRequested", delegate {

				// Pull-to-refresh hands off to the view model, and the spinner state comes back
				// through OnDataRefreshing.
				ViewModel.DoRefreshData (true);
			});
		}
		
		#endregion
	}
}
