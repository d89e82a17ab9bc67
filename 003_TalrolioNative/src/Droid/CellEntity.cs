/*
 * Renders one entity as a list row and turns taps into detail navigation or sharing. BindData
 * fills the controls from the row and from labels on the owning fragment's view model, then stores
 * the row in Data and the fragment in _fragment. The click handlers that EnsureInitialized
 * attaches read those two fields when a tap happens, so each tap acts on the row bound most
 * recently. Both navigation and sharing need a positive detail_count.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	/// <summary>
	/// List cell for an entity
	/// </summary>
	public class CellEntity : CoreCell<Entity>
	{
		/// <summary>
		/// Set again on every BindData from the owner argument; NavigateToDetail and OpenShare use
		/// it to reach the view model and to start activities.
		/// </summary>
		private EntityFragment _fragment;
		private bool _initialized;

		/// <summary>
		/// CONSTRUCTOR
		/// </summary>
		public CellEntity()
			: base(nameof(CellEntity))
		{
		}
		public override int ResourceID => Resource.Layout.CellEntity;

		#region Controls
		protected LinearLayout vwRootHeader => GetControl<LinearLayout>(Resource.Id.vwRootHeader);
		protected LinearLayout vwRootBody => GetControl<LinearLayout>(Resource.Id.vwRootBody);
		protected TextView icnMore => GetControl<TextView>(Resource.Id.icnMore);
		protected TextView icnIcon => GetControl<TextView>(Resource.Id.icnIcon);
		protected TextView lblName => GetControl<TextView>(Resource.Id.lblName);
		protected TextView lblGroupName => GetControl<TextView>(Resource.Id.lblGroupName);
		protected TextView lblGroupValue => GetControl<TextView>(Resource.Id.lblGroupValue);
		protected TextView lblDateName => GetControl<TextView>(Resource.Id.lblDateName);
		protected TextView lblDateValue => GetControl<TextView>(Resource.Id.lblDateValue);
		protected TextView lblTextName => GetControl<TextView>(Resource.Id.lblTextName);
		protected TextView lblTextValue => GetControl<TextView>(Resource.Id.lblTextValue);
		protected TextView lblTextFooter => GetControl<TextView>(Resource.Id.lblTextFooter);
		protected TextView lblShare => GetControl<TextView>(Resource.Id.lblShare);
		protected TextView icnShare => GetControl<TextView>(Resource.Id.icnShare);
		#endregion Controls

		#region Public Methods
		/// <summary>
		/// The _initialized flag lets the four Click subscriptions happen only once per cell
		/// instance, even though BindData calls this on every bind; subscribing again would run
		/// each handler once per subscription on a single tap.
		/// </summary>
		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) { return; }
				_initialized = true;

				vwRootHeader.Click += vwRoot_Click;
				vwRootBody.Click += vwRoot_Click;
				lblShare.Click += vwShare_Click;
				icnShare.Click += vwShare_Click;
			});
		}

		public override void BindData(object owner, Context context, Entity data)
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();
				Data = data;
				// owner must be an EntityFragment, because the view model lookups below
				// dereference _fragment.
				_fragment = owner as EntityFragment;

				// Captions come from the entity kind and values come from the row, so each label
				// pair reads as "caption:" followed by the value.
				var kind = _fragment.ViewModel.EntityKind;

				icnIcon.Text = _fragment.ViewModel.EntityConfig.Icon;

				icnMore.SetHidden(data.detail_count == 0);

				lblName.Text = data.name;

				lblGroupName.Text = kind.group_tag_name + ":";
				lblGroupValue.Text = data.group_tag;

				lblDateName.Text = kind.date_1_name + ":";
				// A null date_1 falls back to default(DateTime) rather than leaving the label
				// empty; the pattern gives an abbreviated month, a two-digit day and a four-digit
				// year.
				lblDateValue.Text = string.Format("{0:MMM dd, yyyy}", data.date_1.GetValueOrDefault().ToLocalTime());

				lblTextName.Text = kind.text_1_name + ":";
				lblTextValue.Text = data.text_1;

				// The footer puts caption and value into one label as "name: value", unlike the
				// label pairs above.
				lblTextFooter.Text = string.Format("{0}: {1}", kind.text_2_name, data.text_2);

				// The share controls are collapsed when the entity has no details, which matches
				// the detail_count guard in OpenShare.
				if (Data.detail_count > 0)
				{
					lblShare.Text = _fragment.ViewModel.Text_ShareResults;
					lblShare.SetGone(false);
					icnShare.SetGone(false);
				}
				else
				{
					lblShare.SetGone(true);
					icnShare.SetGone(true);
				}
			});
		}

		/// <summary>
		/// Open the entity detail
		/// </summary>
		private void NavigateToDetail()
		{
			ExecuteMethod(nameof(NavigateToDetail), () =>
			{
				// Header and body taps are wired on every cell, so this check is what makes a tap
				// do nothing for an entity without details.
				if (Data.detail_count > 0)
				{
					var route = EntityDetailActivity.CreateRoute(_fragment.ViewModel.Faction, Data);
					_fragment.StartActivity<EntityDetailActivity, EntityDetailActivity.RouteInfo>(route, true, Resource.Animation.open_enter, Resource.Animation.open_exit);
				}
			});
		}

		/// <summary>
		/// Share the entity
		/// </summary>
		private void OpenShare()
		{
			ExecuteMethod(nameof(OpenShare), () =>
			{
				if (Data.detail_count > 0)
				{
					_fragment.OpenShare(Data);
				}
			});
		}
		#endregion Public Methods

		#region Event Handlers
		/// <summary>
		/// Open entity details
		/// </summary>
		private void vwRoot_Click(object sender, EventArgs e)
		{
			NavigateToDetail();
		}

		/// <summary>
		/// Share the entity
		/// </summary>
		private void vwShare_Click(object sender, EventArgs e)
		{
			OpenShare();
		}
		#endregion Event Handlers


	}
}
