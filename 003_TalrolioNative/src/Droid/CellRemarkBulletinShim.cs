/*
 * A remark-list cell that shows the bulletin rather than the remark. It wraps a
 * CellBulletinResponse and forwards its layout ID, view and context to it. BindData ignores the
 * Remark it is given and binds the owner activity's ViewModel.Bulletin instead.
 */
namespace Talrolio.Native.Droid
{
	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Talrolio;
	using Talrolio.SDK;
	using Talrolio.SDK.Models;
	using Android.Provider;
	using Android.Text;
	using Android.Util;
	using Newtonsoft.Json;
	using System.Reactive.Linq;
	using System.Reactive.Concurrency;
	using Akavache;

	public class CellRemarkBulletinShim : CoreCell<Remark>
	{
		CellBulletinResponse _shim;

		public CellRemarkBulletinShim() : base(nameof(CellRemarkBulletinShim))
		{
			_shim = new CellBulletinResponse();
		}

		public override int ResourceID => _shim.ResourceID;

		public override View View { get => _shim.View; set => _shim.View = value; }
		/// <summary>
		/// Sets the context on both this cell and the wrapped cell so the inner cell binds with the
		/// same context.
		/// </summary>
		public override Context Context { get => base.Context; set { base.Context = value; _shim.Context = value; } }

		public override void BindData(object owner, Context context, Remark data)
		{
			ExecuteMethod("BindCellData", () => {

				var activity = owner as RemarksActivity;
				_shim.BindData(owner, context, activity.ViewModel.Bulletin);

			});
		}
	}
}
