/*
 * Hosts the screen for a single package item. It reads the route carrying the faction and signing
 * info, builds a PackageItemViewModel from them, and lists the view model's DataHelper rows
 * through a CoreArrayAdapter that picks a cell class for each row kind. The action cell calls
 * SignDocument, ViewDocument and SendDocumentOverEmail, which call the signing API or open
 * DocumentSignActivity. Both document routes share one request code, so any non-cancelled return
 * reaches OnDocumentSigned, which waits behind a HUD and then refreshes. BindData and
 * OnDataRefreshing run their bodies on the main thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Newtonsoft.Json;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Shared.Models.Responses;
using Talrolio.Native.Droid.Core.Controls;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "Social Talrolio", Theme = "@style/Theme.Talrolio")]
	public class PackageItemActivity : BaseActivity, IDataItemViewModelView<SigningInfo>
	{
		#region - Constructors -

		public PackageItemActivity()
			: base("PackageItemActivity")
		{
		}

		#endregion

		#region - Public Static Methods -

		/// <summary>
		/// Bundles the two values OnCreate needs. NavigateToPackageItem passes it to StartActivity,
		/// and OnCreate reads it back through GetRoute.
		/// </summary>
		public static PackageItemActivity.RouteInfo CreateRoute(FactionPublic faction, SigningInfo signingInfo)
		{
			return new PackageItemActivity.RouteInfo()
			{
				FactionPublic = faction,
				SigningInfo = signingInfo
			};
		}

		#endregion

		#region - Controls and Properties -

		protected TextView btnClose { get { return this.GetControl<TextView>(Resource.Id.btnClose); } }

		protected TextView lblHeader { get { return this.GetControl<TextView>(Resource.Id.lblHeader); } }
		protected TextView lblPackageItemName { get { return this.GetControl<TextView>(Resource.Id.lblPackageItemName); } }

		protected ListView lvData { get { return this.GetControl<ListView>(Resource.Id.lvData); } }

		protected CoreSwipeRefreshLayout srlRefresh { get { return this.GetControl<CoreSwipeRefreshLayout>(Resource.Id.srlRefresh); } }

		/// <summary>
		/// Request code shared by ViewDocument and SignDocument. OnActivityResult matches on it, so
		/// changing one use without the other stops the refresh after returning.
		/// </summary>
		private int _request_code_sign = 57;
		public RouteInfo Route { get; set; }
		public PackageItemViewModel ViewModel { get; set; }
		public CoreArrayAdapter<UIPackageListItem> ListAdapter { get; set; }

		#endregion

		#region - Base Class Overrides -

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.ExecuteMethod(nameof(this.OnCreate), () => {
				base.OnCreate(savedInstanceState);

				// The route must be read before the view model is built, and the view model must
				// exist before the header labels below read its texts and Data.
				this.Route = this.GetRoute<RouteInfo>();
				this.ViewModel = new PackageItemViewModel(this, this.Route.FactionPublic, this.Route.SigningInfo);

				this.SetContentView(Resource.Layout.Activity_PackageItem);

				this.btnClose.Click += btnClose_Click;

				this.lblHeader.Text = this.ViewModel.Text_TopTitle;
				this.lblPackageItemName.Text = this.ViewModel.Data.seat_package_item.package_item.name;

				this.srlRefresh.OnRefreshRequested = this.RefreshLayout_RefreshRequested;

				// Called after every control and the refresh callback are set up, so whatever
				// Start triggers finds them ready.
				this.ViewModel.Start();
			});
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// Uses the same slide animations as the close button, so both ways of leaving look
			// alike.
			this.OverridePendingTransitionDefault(Resource.Animation.anim_activity_slide_in_left_to_right, Resource.Animation.anim_activity_slide_out_left_to_right);
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.ExecuteMethod(nameof(this.OnActivityResult), () => {
				base.OnActivityResult(requestCode, resultCode, data);

				// A cancelled result does nothing. Any other result for the shared request code,
				// from viewing or from signing, triggers the post-signing refresh.
				if (resultCode == Result.Canceled)
				{
				}
				else if (requestCode == this._request_code_sign)
				{
					this.OnDocumentSigned();
				}
			});
		}

		#endregion

		#region - Public Methods -

		/// <summary>
		/// The first call creates the adapter and attaches it to the list. Later calls reuse it,
		/// hand it the current DataHelper and notify the list to redraw.
		/// </summary>
		public void BindData(bool live_data, SigningInfo data)
		{
			base.ExecuteMethodOnMainThread(nameof(this.BindData), () => {
				if (this.ListAdapter == null)
				{
					this.ListAdapter = new CoreArrayAdapter<UIPackageListItem>(this, this, this.ViewModel.DataHelper, this.CellCreate, this.CellGetType);
					this.lvData.Adapter = this.ListAdapter;
				}
				else
				{
					this.ListAdapter.ReplaceData(this.ViewModel.DataHelper);
					this.ListAdapter.NotifyDataSetChanged();
				}
			});
		}

		public void OnDataRefreshing(bool refreshing)
		{
			base.ExecuteMethodOnMainThread(nameof(this.OnDataRefreshing), () => {
				this.srlRefresh.Refreshing = refreshing;
			});
		}

		#endregion

		#region - Private Methods -

		/// <summary>
		/// Creates a new cell for the row's ui_kind, and returns null for any kind not listed.
		/// </summary>
		private CoreCell<UIPackageListItem> CellCreate(int position, View convertView, ViewGroup parent)
		{
			return base.ExecuteFunction<CoreCell<UIPackageListItem>>(nameof(this.CellCreate), () => {

				var cellData = this.ViewModel.DataHelper[position];
				if (cellData.ui_kind == UIPackageListItem.Kind.action)
				{
					return new CellAgreementAction();
				}
				else
				if (cellData.ui_kind == UIPackageListItem.Kind.agreement_header)
				{
					return new CellAgreementInfo();
				}
				else
				if (cellData.ui_kind == UIPackageListItem.Kind.legal)
				{
					return new CellAgreementLegal();
				}
				else
				if (cellData.ui_kind == UIPackageListItem.Kind.signer)
				{
					return new CellAgreementSigner();
				}
				else
				if (cellData.ui_kind == UIPackageListItem.Kind.status_message)
				{
					return new CellAgreementStatus();
				}

				return null;
			});
		}

		/// <summary>
		/// Returns the cell class for a row using the same kind-to-class table as CellCreate, and
		/// null for any other kind. Adding a row kind means adding it to both methods.
		/// </summary>
		private Type CellGetType(int position)
		{
			return base.ExecuteFunction<Type>(nameof(this.CellGetType), () =>
			{
				var cell = this.ViewModel.DataHelper[position];
				if (cell.ui_kind == UIPackageListItem.Kind.action)
				{
					return typeof(CellAgreementAction);
				}
				else if (cell.ui_kind == UIPackageListItem.Kind.agreement_header)
				{
					return typeof(CellAgreementInfo);
				}
				else if (cell.ui_kind == UIPackageListItem.Kind.legal)
				{
					return typeof(CellAgreementLegal);
				}
				else if (cell.ui_kind == UIPackageListItem.Kind.signer)
				{
					return typeof(CellAgreementSigner);
				}
				else if (cell.ui_kind == UIPackageListItem.Kind.status_message)
				{
					return typeof(CellAgreementStatus);
				}

				return null;
			});
		}

		/// <summary>
		/// Shows the processing message for the view model's success delay. The finally block then
		/// always dismisses the HUD and refreshes, so the list reloads even if the wait fails.
		/// </summary>
		protected void OnDocumentSigned()
		{
			base.ExecuteMethodAsync(nameof(this.OnDocumentSigned), async () =>
			{
				try
				{
					HUD.Show(this, this.ViewModel.Text_ProcessingSignature);
					await Task.Delay(this.ViewModel.SuccessDelayMilliseconds);
				}
				finally
				{
					HUD.Dismiss();
					this.ViewModel.DoRefreshData(true, false);
				}
			});
		}

		public void SendDocumentOverEmail()
		{
			base.ExecuteMethod(nameof(this.SendDocumentOverEmail), () =>
			{
				this.DoSendDocumentOverEmail();
			});
		}

		/// <summary>
		/// Calls the signing endpoint with emailOnly true. On success it copies the returned status
		/// and signers into the local item and shows the email-sent message for 3000 ms. On a
		/// failed response or an exception it shows the unable-to-load error for 1500 ms.
		/// </summary>
		public void DoSendDocumentOverEmail()
		{
			base.ExecuteMethodAsync(nameof(this.SendDocumentOverEmail), async () =>
			{
				try
				{
					HUD.Show(this, this.ViewModel.Text_General_Sending);
					var response = await TalrolioApp.SignDocumentUnsafeAsync(this.ViewModel.Faction.faction_id, this.ViewModel.Data.seat_package_item.seat_package_item_id, emailOnly: true);
					if (response.IsSuccess())
					{
						HUD.Dismiss();
						this.ViewModel.Data.seat_package_item.status = response.item.status;
						this.ViewModel.Data.seat_package_item.signers = response.item.signers;

						HUD.ShowSuccessWithStatus(this, this.ViewModel.Text_EmailSent, 3000);
					}
					else
					{
						HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_UnableToLoad, 1500);
					}
				}
				catch (Exception ex)
				{
					this.LogError(ex, nameof(this.SendDocumentOverEmail));
					HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_UnableToLoad, 1500);
				}
			});
		}

		/// <summary>
		/// Builds a download URL for the item and opens DocumentSignActivity with it under the
		/// shared request code. Everything runs synchronously, so a failure at any step is logged
		/// and shown as the unable-to-load error.
		/// </summary>
		public void ViewDocument()
		{
			base.ExecuteMethod(nameof(this.ViewDocument), () => {
				try
				{
					var url = TalrolioApp.GenerateDownloadUrl(this.ViewModel.Faction.faction_id, this.ViewModel.Data.seat_package_item.seat_package_item_id, false);
					// In C# "\\\\" is two backslash characters and "\\" is one, so a URL
					// containing a\\b comes out as a\b.
					url = url.Replace("\\\\", "\\");

					var activityRoute = DocumentSignActivity.CreateRoute(this.ViewModel.Faction.faction_id, url, true);
					this.StartActivityForResult<DocumentSignActivity, DocumentSignActivity.RouteInfo>(activityRoute, this._request_code_sign, bounceAnimation: true, animEnter: Resource.Animation.anim_activity_fragment_scale_in, animExit: Resource.Animation.anim_activity_fragment_scale_out);

				}
				catch (Exception ex)
				{
					this.LogError(ex, nameof(this.ViewDocument));
					HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_UnableToLoad, 1500);
				}
			});
		}

		/// <summary>
		/// Opens the signing page for the current member and asks the API for a signing link only
		/// when no local signer already matches.
		/// </summary>
		public void SignDocument()
		{
			base.ExecuteMethodAsync(nameof(this.SignDocument), async () =>
			{
				try
				{
					DocumentSigner signer = null;

					// The null check and the search both run over
					// seat_package_item.signers.
					if (this.ViewModel.Data.seat_package_item.signers != null)
					{
						// Case 1 matches only the faction's member_id, while the search after the
						// API call accepts any of TalrolioApp.CurrentMemberIDs.
						signer = this.ViewModel.Data.seat_package_item.signers.FirstOrDefault(x => x.member_id == this.ViewModel.Faction.member_id);
					}

					//	Case 1: Member already has a link, go straight to signing
					if (signer != null)
					{
						var routeDocSign = DocumentSignActivity.CreateRoute(this.ViewModel.Faction.faction_id, signer.signing_url);
						this.StartActivityForResult<DocumentSignActivity, DocumentSignActivity.RouteInfo>(routeDocSign, this._request_code_sign, bounceAnimation: true, animEnter: Resource.Animation.anim_activity_fragment_scale_in, animExit: Resource.Animation.anim_activity_fragment_scale_out);
					}
					else
					{
						//	Case 2: Member doesn't have a link so we need to call the API
						HUD.Show(this, this.ViewModel.Text_General_Loading);
						var response = await TalrolioApp.SignDocumentUnsafeAsync(this.ViewModel.Faction.faction_id, this.ViewModel.Data.seat_package_item.seat_package_item_id, emailOnly: false);
						if (response.IsSuccess())
						{
							HUD.Dismiss();

							// The returned status and signers are stored before the signer search.
							// A later call can then take case 1 without another API call if the
							// faction's member_id is among them.
							this.ViewModel.Data.seat_package_item.status = response.item.status;
							this.ViewModel.Data.seat_package_item.signers = response.item.signers;

							// Try to find the correct signer
							signer = response.item.signers.FirstOrDefault(x => TalrolioApp.CurrentMemberIDs.Contains(x.member_id));
							if (signer == null)
							{
								// Reached when no returned signer belongs to a current member. The
								// message shows for 3000 ms and no activity is opened.
								HUD.ShowSuccessWithStatus(this, this.ViewModel.Text_UnableToFindInstance, 3000);
							}
							else
							{
								var routeDocSign = DocumentSignActivity.CreateRoute(this.ViewModel.Faction.faction_id, signer.signing_url);
								this.StartActivityForResult<DocumentSignActivity, DocumentSignActivity.RouteInfo>(routeDocSign, this._request_code_sign, bounceAnimation: true, animEnter: Resource.Animation.anim_activity_fragment_scale_in, animExit: Resource.Animation.anim_activity_fragment_scale_out);
							}
						}
						else
						{
							HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_UnableToLoad, 1500);
						}
					}
				}
				catch (Exception ex)
				{
					this.LogError(ex, nameof(this.SignDocument));
					HUD.ShowErrorWithStatus(this, this.ViewModel.Text_General_UnableToLoad, 1500);
				}
			});
		}

		#endregion

		#region - Event Handlers -

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.ExecuteMethod(nameof(this.btnClose_Click), () =>
			{
				this.FinishWithAnimation(Resource.Animation.anim_activity_slide_in_left_to_right, Resource.Animation.anim_activity_slide_out_left_to_right);
			});
		}

		private void RefreshLayout_RefreshRequested()
		{
			base.ExecuteMethodOnMainThread(nameof(this.RefreshLayout_RefreshRequested), () =>
			{
				this.ViewModel.DoRefreshData(force: true);
			});
		}

		#endregion

		#region - Nested Classes -

		/// <summary>
		/// Route payload passed from NavigateToPackageItem to OnCreate. It must hold both values,
		/// since OnCreate builds the view model from them.
		/// </summary>
		public class RouteInfo
		{
			public FactionPublic FactionPublic { get; set; }
			public SigningInfo SigningInfo { get; set; }
		}

		#endregion
	}
}
