/*
 * A list cell that shows an IDPair's name and passes the bound IDPair to the owner's
 * OnMentionSelected when its root view is tapped. BindData attaches the click handler once, then
 * stores the data and the owner cast as IMentionActivity, which the click handler later relies on.
 */
namespace Talrolio.Native.Droid
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Android.Text;


	using Talrolio;
	using Talrolio.SDK;

	public class CellMention : CoreCell<IDPair>
	{
		bool _initialized;
		IMentionActivity _activity;

		public CellMention() : base(nameof(CellMention))
		{
		}

		public override int ResourceID => Resource.Layout.CellMention;

		protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);
		protected LinearLayout vwRoot => GetControl<LinearLayout>(Resource.Id.vwRoot);

		void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () => {

				if (_initialized)
					return;
				// Set before subscribing so that binding a reused cell again does not attach a
				// second Click handler.
				_initialized = true;

				vwRoot.Click += vwRoot_Click;

			});
		}

		public override void BindData(object owner, Context context, IDPair data)
		{
			ExecuteMethod(nameof(BindData), () => {

				EnsureInitialized();

				Data = data;

				_activity = owner as IMentionActivity;
				lblText.Text = data.name;

			});
		}

		private void vwRoot_Click(object sender, EventArgs e)
		{
			ExecuteMethod(nameof(vwRoot_Click), () => {

				_activity.OnMentionSelected(Data);

			});
		}
	}
}
