/*
 * A placeholder row for a remark list with nothing to show. RemarksActivity uses it for items
 * whose ui_token is "no_data". On the first bind its label gets a localized prompt to write the
 * first comment; the bound remark itself is never read.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
	public class CellRemarkNoData : CoreCell<Remark>
	{
		/// <summary>
		/// Ensures the label text is assigned only once per cell instance.
		/// </summary>
		bool _initialized;

		public CellRemarkNoData() : base(nameof(CellRemarkNoData))
		{
		}

		public override int ResourceID
		{
			get
			{
				return Resource.Layout.CellRemarkNoData;
			}
		}

		protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized)
				{
					return;
				}

				_initialized = true;

				lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.NoComments, "No Comments Found, why not be the first?");
			});
		}

		public override void BindData(object owner, Context context, Remark data)
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();
			});
		}
	}
}
