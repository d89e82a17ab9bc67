/*
 * Shows one group in a list with its name, its description and a join or leave control. The
 * control's text, icon and colour follow the user's membership and the group's invite rule.
 * BindData fills the labels and, once per instance, wires three tappable views to one handler. A
 * tap either opens a leave confirmation or starts a join through the owning GroupsFragment's view
 * model. A successful change updates is_member and rebinds the cell so the control flips.
 */
using System;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.App;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellGroup : CoreCell<GroupItem>
	{
		private GroupsFragment _groupsFragment = null;
		private bool _initialized = false;

		public CellGroup() : base("CellGroup")
		{
		}

		public override int ResourceID => Resource.Layout.cell_group;

		protected TextView lblName
		{
			get { return GetControl<TextView>(Resource.Id.lblName); }
		}

		protected TextView lblSummary
		{
			get { return GetControl<TextView>(Resource.Id.lblSummary); }
		}

		protected TextView lblJoinIcon
		{
			get { return GetControl<TextView>(Resource.Id.lblJoinIcon); }
		}

		protected TextView lblJoinGroup
		{
			get { return GetControl<TextView>(Resource.Id.lblJoinGroup); }
		}

		protected TextView imgJoinGroup
		{
			get { return GetControl<TextView>(Resource.Id.imgJoinGroup); }
		}

		protected LinearLayout vwRoot
		{
			get { return GetControl<LinearLayout>(Resource.Id.vwRoot); }
		}

		/// <summary>
		/// Kept so the join and leave paths can rebind with the same owner after membership
		/// changes.
		/// </summary>
		private object Owner { get; set; }

		private void EnsureInitialized()
		{
			ExecuteMethod("EnsureInitialized", () =>
			{
				if (_initialized)
				{
					return;
				}

				_initialized = true;

				// BindData can run many times on one instance; without the flag each run would add
				// another handler, and one tap would start the action repeatedly.
				lblJoinIcon.Click += this.lblJoinIcon_Click;
				lblJoinGroup.Click += this.lblJoinGroup_Click;
				imgJoinGroup.Click += this.imgJoinGroup_Click;
			});
		}

		public override void BindData(object owner, Context context, GroupItem data)
		{
			ExecuteMethod("BindData", () =>
			{
				this.EnsureInitialized();

				this.Data = data;
				this.Owner = owner;
				// The owner is expected to be a GroupsFragment; its view model supplies the
				// naming, the texts and the join and leave calls used below.
				_groupsFragment = owner as GroupsFragment;

				Group group = data.group;
				lblName.Text = group.name.Trim();
				lblSummary.Text = group.description?.Trim() ?? String.Empty;

				string text = String.Empty;
				string icon_text = "\uF234";
				string icon_color = CoreAssumptions.COLOR_FocusGreen;
				// Members get the leave text and the alternate icon in the inactive colour;
				// non-members get the green join icon with either the request text or the join
				// text.
				if (group.is_member)
				{
					text = Container.TalrolioApp.GetLocalizedText(I18NToken.Message_Group_Leave_Group, "Leave {0}");
					icon_text = "\uF235";
					icon_color = CoreAssumptions.COLOR_Inactive;
				}
				else if (group.invite_only)
				{
					text = Container.TalrolioApp.GetLocalizedText(I18NToken.Message_Group_Request_To_Join, "Request Access");
				}
				else
				{
					text = Container.TalrolioApp.GetLocalizedText(I18NToken.Message_Group_Join, "Join {0}");
				}

				lblJoinIcon.Text = icon_text;
				// Fills {0} with the faction's name for a group, so "Join {0}" with "Team" becomes
				// "Join Team"; the request text has no placeholder and passes through unchanged.
				lblJoinGroup.Text = String.Format(text, _groupsFragment.ViewModel.Faction.naming.group);
				lblJoinIcon.SetTextColor(icon_color.ConvertHexToColor());
				lblJoinGroup.SetTextColor(icon_color.ConvertHexToColor());

			});
		}

		private void DoLeaveJoinGroup()
		{
			ExecuteMethod(nameof(DoLeaveJoinGroup), () =>
			{
				Group group = Data.group;
				// Leaving always asks for confirmation first; both non-member branches send the
				// same join call.
				if (group.is_member)
				{
					ConfirmLeaveGroup();
				}
				else if (Data.group.invite_only)
				{
					DoJoinGroup();
				}
				else
				{
					DoJoinGroup();
				}

			});
		}

		private void DoJoinGroup()
		{
			ExecuteMethodAsync(nameof(DoJoinGroup), async () =>
			{
				try
				{
					Group group = Data.group;
					HUD.Show(Context, _groupsFragment.ViewModel.Text_General_Processing);

					ActionResult result = await _groupsFragment.ViewModel.JoinGroup(Data.group.group_id);
					if (result.IsSuccess())
					{
						HUD.Dismiss();
						// An invite-only join only files a request, so membership and the labels
						// stay as they are.
						if (Data.group.invite_only)
						{
							HUD.ShowSuccessWithStatus(Context, _groupsFragment.ViewModel.Text_RequestSuccess, 1200);
						}
						else
						{
							HUD.ShowSuccessWithStatus(Context, _groupsFragment.ViewModel.Text_JoinSuccess, 1200);
							group.is_member = true;
							// Rebinding recomputes the control so it now offers to leave.
							this.BindData(this.Owner, Context, Data);
						}
					}
					else
					{
						HUD.ShowErrorWithStatus(Context, result.GetMessage(_groupsFragment.ViewModel.Text_General_UnableToSubmit), 1500);
					}
				}
				catch (Exception)
				{
					// Any exception from the request ends in the same generic error message.
					HUD.ShowErrorWithStatus(Context, _groupsFragment.ViewModel.Text_General_UnableToSubmit, 1500);
				}
			});
		}

		private void DoLeaveGroup()
		{
			ExecuteMethodAsync(nameof(DoLeaveGroup), async () =>
			{
				try
				{
					Group group = Data.group;
					HUD.Show(Context, _groupsFragment.ViewModel.Text_General_Processing);

					ActionResult result = await _groupsFragment.ViewModel.LeaveGroup(Data.group.group_id);
					if (result.IsSuccess())
					{
						HUD.ShowSuccessWithStatus(Context, _groupsFragment.ViewModel.Text_LeaveSuccess, 1200);
						group.is_member = false;
						// Rebinding with is_member cleared switches the control back to the join
						// or request text.
						this.BindData(this.Owner, Context, Data);
					}
					else
					{
						HUD.ShowErrorWithStatus(Context, result.GetMessage(_groupsFragment.ViewModel.Text_General_UnableToSubmit), 1500);
					}
				}
				catch (Exception)
				{
					HUD.ShowErrorWithStatus(Context, _groupsFragment.ViewModel.Text_General_UnableToSubmit, 1500);
				}
			});
		}

		private void ConfirmLeaveGroup()
		{
			ExecuteMethod(nameof(ConfirmLeaveGroup), () =>
			{
				// The dialog uses the current leave label as its title; only the positive button
				// calls DoLeaveGroup, and the negative button closes the dialog without action.
				new AlertDialog.Builder(Context, Resource.Style.DialogTheme)
					.SetTitle(lblJoinGroup.Text)
					.SetMessage(String.Format(_groupsFragment.ViewModel.Text_ConfirmLeave, Data.group.name))
					.SetPositiveButton(
						_groupsFragment.ViewModel.Text_General_Leave,
						(object sender, DialogClickEventArgs args) =>
						{
							this.DoLeaveGroup();
						}
					)
					.SetNegativeButton(_groupsFragment.ViewModel.Text_General_NoThanks, (object sender, DialogClickEventArgs args) =>
					{
					})
					.Create().Show();
			});
		}

		private void lblJoinIcon_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(lblJoinIcon_Click), () =>
			{
				this.DoLeaveJoinGroup();
			});
		}

		private void lblJoinGroup_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(lblJoinGroup_Click), () =>
			{
				this.DoLeaveJoinGroup();
			});
		}

		private void imgJoinGroup_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(imgJoinGroup_Click), () =>
			{
				this.DoLeaveJoinGroup();
			});
		}


	}
}
