/*
 * Renders a program summary row with title, description, age, remark count and an avatar or
 * fallback icon, and turns taps into navigation. BindData stores the activity, the faction view
 * and the item, which the navigation methods read later. Most taps open the program detail screen,
 * while the comment labels open either a discussion thread or the remarks screen depending on the
 * program's interaction mode.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellProgram : CoreCell<ProgramItem>
	{
		#region Fields

		/// <summary>
		/// Guards EnsureInitialized so handlers are attached once per cell; each further bind of a
		/// recycled cell would otherwise add another subscription.
		/// </summary>
		bool _initialized;

		BaseActivity _activity;
		IFactionView _factionView;

		#endregion

		#region Constructors

		public CellProgram() : base("CellProgram")
		{
		}

		#endregion

		#region Properties

		protected TextView lblSummary { get { return GetControl<TextView>(Resource.Id.lblText); } }
		protected TextView lblHeader { get { return GetControl<TextView>(Resource.Id.lblHeader); } }
		protected TextView lblTimeAgo { get { return GetControl<TextView>(Resource.Id.lblTimeAgo); } }
		protected TextView lblComments { get { return GetControl<TextView>(Resource.Id.lblComments); } }
		protected TextView lblComment { get { return GetControl<TextView>(Resource.Id.lblComment); } }
		protected TextView lblReadMore { get { return GetControl<TextView>(Resource.Id.lblReadMore); } }
		protected TextView lblIcon { get { return GetControl<TextView>(Resource.Id.lblIcon); } }
		protected TextView lblMore { get { return GetControl<TextView>(Resource.Id.lblMore); } }
		protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }
		protected ImageView imgAvatar { get { return GetControl<ImageView>(Resource.Id.imgImage); } }
		public override int ResourceID { get { return Resource.Layout.CellProgram; } }

		public object Owner { get; set; }

		#endregion


		#region Methods

		void EnsureInitialized()
		{
			ExecuteMethod (nameof (EnsureInitialized), delegate
			{
				if (_initialized) { return; }
				_initialized = true;

				lblSummary.Click += lblSummary_Click;
				lblComments.Click += lblComments_Click;
				lblComment.Click += lblComments_Click;
				lblReadMore.Click += lblReadMore_Click;
				lblMore.Click += lblReadMore_Click;
				vwRoot.Click += vwRoot_Click;
				// These labels are shown and the read-more text localized once here, since none of
				// it depends on the bound item.
				lblReadMore.SetHidden(false);
				lblMore.SetHidden(false);

				lblReadMore.Text = Container.TalrolioApp.GetLocalizedText (I18NToken.PostMessage_Read_More, "Read More");

			});
		}

		public override void BindData (object owner, Context context, ProgramItem item)
		{
			ExecuteMethod (nameof (BindData), delegate
			{
				EnsureInitialized();
				// The context must be a BaseActivity and the owner an IFactionView, or the
				// navigation methods below fail.
				_activity = context as BaseActivity;
				_factionView = owner as IFactionView;
				Data = item;
				Owner = owner;

				lblHeader.Text = item.program.title;
				lblSummary.Text = item.program.description;
				lblTimeAgo.Text = item.program.stamp_utc.ToTimeAgoLongSmartUTC();
				lblComments.Text = item.program.remark_total.ToShortCount() + " ";

				// Clearing the image first stops a recycled cell from showing the previous
				// program's avatar while the loader fetches the new one.
				imgAvatar.SetImageBitmap(null);
				// With a small image the icon is hidden and the avatar loaded with the ellipse
				// options; without one the icon takes its place.
				if (item.program.avatar.HasImageSmall())
				{
					lblIcon.SetHidden(true);
					imgAvatar.SetHidden(false);
					Container.ImageLoader.DisplayImage(item.program.avatar.GetImageSmall(), imgAvatar, 
						Container.ImageLoaderEllipseOptions);
				}
				else
				{
					lblIcon.SetHidden(false);
					imgAvatar.SetHidden(true);
				}

			});
		}

		protected void NavigateToComments()
		{
			ExecuteMethod (nameof (NavigateToComments), delegate {

				// Comments mode opens the program's thread from the faction id and thread id as
				// strings and needs thread_id to have a value; any other mode opens the remarks
				// screen with a simplified program.
				if(Data.program.interaction_mode == InteractionMode.Comments) {
					Container.ViewPlatform.NavigateUI.NavigateToThread(_factionView.FactionPublic.faction_id.ToString(),
						Data.program.thread_id.Value.ToString());
				} else {
					var route = ProgramRemarksActivity.CreateRoute(_factionView.FactionPublic, Data.program.ToSimple());
					_activity.StartActivity<ProgramRemarksActivity, ProgramRemarksActivity.RouteInfo>(route, false, true);
				}
					
			});
		}

		protected void NavigateToDetail()
		{
			ExecuteMethod (nameof (NavigateToDetail), delegate {

				var route = ProgramDetailActivity.CreateRoute(_factionView.FactionPublic, Data.program);
				_activity.StartActivity<ProgramDetailActivity, ProgramDetailActivity.RouteInfo>(route, false, true);

			});
		}


		#endregion

		#region Events

		void lblComments_Click (object sender, EventArgs e)
		{
			NavigateToComments ();
		}

		void lblReadMore_Click (object sender, EventArgs e)
		{
			NavigateToDetail ();
		}

		void lblSummary_Click (object sender, EventArgs e)
		{
			NavigateToDetail ();
		}

		/// <summary>
		/// A tap anywhere on the root, like the summary and read-more labels, opens the detail
		/// screen for the faction and program.
		/// </summary>
		void vwRoot_Click (object sender, EventArgs e)
		{
			ExecuteMethod (nameof (vwRoot_Click), delegate {
				NavigateToDetail ();
			});
		}

		#endregion

	}
}
