/*
 * Shows one group membership in a list with the group's name and description and a fixed
 * view-activity label. Tapping anywhere on the row opens GroupDetailActivity for that membership,
 * routed through the GroupsFragment passed in as owner at bind time.
 */
using System;
using Android.Content;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellGroupMember : CoreCell<GroupItem>
	{
		private GroupsFragment _groupsFragment = null;
		private bool _initialized = false;

		public CellGroupMember() : base("CellGroupMember")
		{
		}

		public override int ResourceID => Resource.Layout.cell_member;

		protected TextView lblViewActivity
		{
			get { return GetControl<TextView>(Resource.Id.lblViewActivity); }
		}

		protected TextView lblName
		{
			get { return GetControl<TextView>(Resource.Id.lblName); }
		}

		protected TextView lblSummary
		{
			get { return GetControl<TextView>(Resource.Id.lblSummary); }
		}
		protected LinearLayout vwRoot
		{
			get { return GetControl<LinearLayout>(Resource.Id.vwRoot); }
		}
		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized)
				{
					return;
				}

				_initialized = true;

				// Set once here, since this text does not depend on the bound item.
				lblViewActivity.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.Button_Group_View_Activity, "View Activity");

				// The flag keeps repeated binds from attaching the row handler more than once.
				vwRoot.Click += this.vwRoot_Click;
			});
		}

		public override void BindData(object owner, Context context, GroupItem data)
		{
			ExecuteMethod("BindData", () =>
			{
				this.EnsureInitialized();

				this.Data = data;

				// Stored for the click handler, which needs the fragment's faction and its
				// StartActivity.
				_groupsFragment = owner as GroupsFragment;

				lblName.Text = data.group_member.group_name?.Trim() ?? String.Empty;
				lblSummary.Text = data.group_member.group_description?.Trim() ?? String.Empty;
			});
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(vwRoot_Click), () =>
			{
				// Uses Data from the latest bind, so the route matches the row as currently shown.
				GroupDetailActivity.RouteInfo info = GroupDetailActivity.CreateRoute(_groupsFragment.ViewModel.Faction, Data.group_member);
				_groupsFragment.StartActivity<GroupDetailActivity, GroupDetailActivity.RouteInfo>(info);
			});
		}
	}
}
