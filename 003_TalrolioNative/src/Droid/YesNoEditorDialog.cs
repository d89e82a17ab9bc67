/*
 * A modal dialog that edits one boolean, shown as a tappable switch glyph with yes and no labels.
 * Show inflates the layout, fills the texts from DialogInfo and wires the handlers. Tapping a
 * label sets Info.Value and tapping the switch flips it; each tap is followed by BindSelected
 * repainting the glyph and colours. Update awaits the caller's OnValueChanged with State and the
 * current value, and dismisses only on success. Dismissing clears Info and the cached controls.
 */
using Talrolio.SDK;
using System;
using _ResultExtensions = Talrolio.SDK._ResultExtensions;
using IDisposable = System.IDisposable;
using Talrolio.Native.Droid;

using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Text;
using Android.Graphics;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Talrolio.Native.Droid
{
	public class YesNoEditorDialog:BaseDialog
	{
		public YesNoEditorDialog(Activity activity):base("YesNoEditorDialog",activity)
		{
		}

		protected AlertDialog _alertDialog;

		protected TextView lblTitle
		{
		  get
		  {
		    return this.GetControl<TextView>(Resource.Id.lblTitle);
		  }
		}

		protected TextView lblYes
		{
		  get
		  {
		    return this.GetControl<TextView>(Resource.Id.lblYes);
		  }
		}

		protected TextView lblNo
		{
		  get
		  {
		    return this.GetControl<TextView>(Resource.Id.lblNo);
		  }
		}

		protected TextView lblSwitch
		{
		  get
		  {
		    return this.GetControl<TextView>(Resource.Id.lblSwitch);
		  }
		}

		protected Button btnCancel
		{
		  get
		  {
		    return this.GetControl<Button>(Resource.Id.btnCancel);
		  }
		}

		protected Button btnUpdate
		{
		  get
		  {
		    return this.GetControl<Button>(Resource.Id.btnUpdate);
		  }
		}

		/// <summary>
		/// Caller settings for one Show call. Value is edited in place while the dialog is open, so
		/// the caller's DialogInfo object sees each toggle.
		/// </summary>
		public class DialogInfo
		{
			public Boolean Value
			{
				get;
				set;
			}

			public String Title
			{
				get;
				set;
			}

			public String UpdateText
			{
				get;
				set;
			}

			public String CancelText
			{
				get;
				set;
			}

			public String TrueText
			{
				get;
				set;
			}

			public String FalseText
			{
				get;
				set;
			}

			public Object State
			{
				get;
				set;
			}

			public Func<Object, Boolean, System.Threading.Tasks.Task<SDK.ActionResult>> OnValueChanged
			{
				get;
				set;
			}
		}

		public DialogInfo Info
		{
			get;
			set;
		}

		public void Show(DialogInfo info)
		{
			ExecuteMethod("Show", () =>
			{
				var builder=new AlertDialog.Builder(Activity,Resource.Style.FloatingDialogTheme);
				View=Activity.LayoutInflater.Inflate(Resource.Layout.Dialog_YesNoEditor, null);
				this.Info=info;
				lblTitle.Text=Info.Title;
				lblYes.Text=Info.TrueText;
				lblNo.Text=Info.FalseText;
				btnCancel.Text=Info.CancelText;
				btnUpdate.Text=Info.UpdateText;

				// Must run after Info is assigned, because it reads Info.Value.
				BindSelected();


				lblSwitch.Click+=lblSwitch_Click;
				lblYes.Click+=lblYes_Click;
				lblNo.Click+=lblNo_Click;
				btnUpdate.Click+=btnUpdate_Click;
				btnCancel.Click+=btnCancel_Click;
				_alertDialog=builder.SetView(View).Create();
				_alertDialog.DismissEvent+=_alertDialog_DismissEvent;				
				_alertDialog.Show();
			});
		}

		/// <summary>
		/// Returns false once dismissal has cleared Info.
		/// </summary>
		public Boolean GetValue()
		{
			return ExecuteFunction<Boolean>("GetValue",()=>
			{
				if (Info!=null)
					return Info.Value;
				
				return false;
			});
		}

	    /// <summary>
	    /// In the on state, the switch is green and the No label is dimmed. In the off state, the
	    /// switch is dark and the Yes label is dimmed. The switch text alternates between two glyph
	    /// characters.
	    /// </summary>
	    protected void BindSelected()
	    {
		ExecuteMethod("BindSelected", () =>
		{
			if (Info.Value)
			{
			  lblSwitch.Text="\uF205";
			  lblSwitch.SetTextColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
			  lblYes.SetTextColor("#1A171B".ConvertHexToColor());
			  lblNo.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
			}
			else
			{
			  lblSwitch.Text="\uF204";
			  lblSwitch.SetTextColor("#1A171B".ConvertHexToColor());
			  lblYes.SetTextColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
			  lblNo.SetTextColor("#1A171B".ConvertHexToColor());
			}
		});
	    }

	    /// <summary>
	    /// With no OnValueChanged callback, the dialog simply closes. A failed result or a thrown
	    /// exception shows the error through the HUD and keeps the dialog open for a retry.
	    /// </summary>
	    protected void DoUpdate()
	    {
		ExecuteMethodAsync("DoUpdate", async () =>
		{
			var success=true;
			if (Info.OnValueChanged!=null)
			{
			  try
			  {
			    HUD.Show(Activity, Container.TalrolioApp.GetLocalizedText(I18NToken.Updating,"Updating.."));
			    var result=await Info.OnValueChanged(Info.State, this.GetValue());
			    HUD.Dismiss();
			    if (!result.IsSuccess())
			    {
			      success=false;
			      HUD.ShowErrorWithStatus(Activity, result.GetMessage("Error Processing Request"), 2400);
			    }
			    else
			    {
			      success=true;
			    }
			  }
			  catch (Exception e)
			  {
			    HUD.ShowErrorWithStatus(Activity, e.Message, 2400);
			    success=false;
			  }
			}
			if (success)
			  _alertDialog.Dismiss();
		});
	    }

		void lblNo_Click (object sender, EventArgs e)
		{
			ExecuteMethod("lblNo_Click", () =>
			{
				Info.Value=false;
				BindSelected();
			});
		}

		void lblYes_Click (object sender, EventArgs e)
		{
			ExecuteMethod("lblYes_Click", () =>
			{
				Info.Value=true;
				BindSelected();
			});
		}

		void lblSwitch_Click (object sender, EventArgs e)
		{
			ExecuteMethod("lblSwitch_Click", () =>
			{
				Info.Value=!Info.Value;
				BindSelected();
			});
		}


		void btnUpdate_Click (object sender, EventArgs e)
		{
			ExecuteMethod("btnUpdate_Click", () =>
			{
				DoUpdate();
			});
		}

		void btnCancel_Click (object sender, EventArgs e)
		{
			ExecuteMethod("btnCancel_Click", () =>
			{
				_alertDialog.Dismiss();
			});
		}

		/// <summary>
		/// Clearing the control cache makes the next Show look up controls in its newly inflated
		/// View instead of the old one.
		/// </summary>
		void _alertDialog_DismissEvent (object sender, EventArgs e)
		{
			ExecuteMethod("_alertDialog_DismissEvent", () =>
			{
				Info=null;
				ClearControlReferences();
			});
		}
	}
}
