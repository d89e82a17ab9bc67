/*
 * Shows one completed form in the completed-forms list with its title and submission time, and
 * opens it on tap. BindData keeps the owning CompletedFormsActivity. A click on the row root
 * passes the bound Form to that activity's OnActionSelected.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid;
using Talrolio.Native.Droid.Core.Controls;

using Talrolio.SDK;
using Talrolio.SDK.Models;


namespace Talrolio.Native.Droid 
{
	public class CellCompletedFormsQuestion : CoreCell<Form>
	{
		public CellCompletedFormsQuestion() : base( "CellCompletedFormsQuestion" )
		{
		}

		bool _initialized = false;
		public override int ResourceID => Resource.Layout.cell_completedforms_question;
		/// <summary>
		/// Set on each bind from the owner argument. The click handler calls through it, so it must
		/// be set before the row can be tapped.
		/// </summary>
		private CompletedFormsActivity _activity;

		protected LinearLayout vwRoot => GetControl<LinearLayout>( Resource.Id.vwRoot );
		protected TextView lblCompleted => GetControl<TextView>( Resource.Id.lblCompleted );
		protected TextView lblText => GetControl<TextView>( Resource.Id.lblText );
		protected TextView lblMore => GetControl<TextView>( Resource.Id.lblMore );

		private void EnsureInitialized()
		{
			ExecuteMethod( nameof ( EnsureInitialized ), () =>
			{
				if ( _initialized )
					return;
				_initialized = true;
				// The guard means a cell that is bound many times still subscribes this handler
				// once. Without it, each tap would open the form once per earlier bind.
				vwRoot.Click += vwRoot_Click;
			} );
		}

		public override void BindData( object owner, Context context, Form data )
		{
			ExecuteMethod( nameof( BindData ), () =>
			{
				EnsureInitialized();
				_activity = owner as CompletedFormsActivity;
				this.Data = data;
				lblText.Text = data.title;
				// Reads submitted_utc through .Value, so it expects a form_response with a
				// submission time. The pattern gives an abbreviated month name, the day without
				// padding, the four-digit year, and a two-digit 12-hour time with an AM/PM marker.
				lblCompleted.Text = data.form_response.submitted_utc.Value.ToString( "MMM d, yyyy hh:mm tt" );

			} );
		}

		#region Event Handlers
		private void vwRoot_Click( object sender, EventArgs e )
		{
			ExecuteMethod( nameof ( vwRoot_Click ), () =>
			{
				_activity.OnActionSelected( this.Data );
			} );
		}
		#endregion
	}
}
