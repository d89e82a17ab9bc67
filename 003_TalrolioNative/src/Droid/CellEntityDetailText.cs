/*
 * Shows the name of one entity detail as a single text row; EntityDetailActivity uses it for rows
 * whose ui_tag is "text".
 */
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
	/// List cell showing a text row of an entity detail
	/// </summary>
	public class CellEntityDetailText : CoreCell<EntityDetail>
	{
		private bool _initialized;

		/// <summary>
		/// CONSTRUCTOR
		/// </summary>
		public CellEntityDetailText()
			: base(nameof(CellEntityDetailText))
		{
		}
		public override int ResourceID => Resource.Layout.CellEntityDetailText;

		#region Controls
		protected TextView lblText => GetControl<TextView>(Resource.Id.lblText);
		#endregion Controls

		#region Public Methods
		/// <summary>
		/// Only sets the flag; this cell attaches no handlers, so tapping it has no behaviour.
		/// </summary>
		private void EnsureInitialized()
		{
			ExecuteMethod(nameof(EnsureInitialized), () =>
			{
				if (_initialized) { return; }
				_initialized = true;
			});
		}

		public override void BindData(object owner, Context context, EntityDetail data)
		{
			ExecuteMethod(nameof(BindData), () =>
			{
				EnsureInitialized();
				Data = data;

				// The name is passed through TrimSafe before display, so surrounding whitespace
				// does not show in the row.
				lblText.Text = data.name.TrimSafe();
			});
		}
		#endregion Public Methods
	}
}
