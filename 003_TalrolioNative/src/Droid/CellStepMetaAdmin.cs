/*
 * Shows a StepMeta as a cell made only of labels. BindData fills a prompt label, which is hidden
 * when ui_prompt_hidden asks for it, and a response label that shows the assignment's
 * request_display text or is empty when there is no assignment. Controls are looked up by resource
 * ID through CoreCell, and each step runs inside ExecuteMethod.
 */
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {
    public class CellStepMetaAdmin: CoreCell<StepMeta> {
        public CellStepMetaAdmin() : base( "CellStepMetaAdmin" ) { }

        public override int ResourceID => Resource.Layout.CellStepMetaAdmin;
        protected TextView lblPrompt => GetControl<TextView>( Resource.Id.lblPrompt );
        protected TextView lblResponse => GetControl<TextView>( Resource.Id.lblResponse );

        bool _initialized;

        private void EnsureInitialized () => ExecuteMethod( "EnsureInitialized", () => {
            if ( _initialized )
                return;

            _initialized = true;
        } );

        public override void BindData ( object owner, Android.Content.Context context, StepMeta data ) {
            ExecuteMethod( "BindData", () => {
                EnsureInitialized();
                Data = data;

                lblPrompt.SetGone( data.ui_prompt_hidden );
                lblPrompt.Text = data.request_prompt;

                if( data.assignment_meta != null ) {
                    lblResponse.Text = data.assignment_meta.request_display;
                } else {
                    lblResponse.Text = string.Empty;
                }
                // Asks for a new layout pass so the label can resize to the text it was just
                // given.
                lblResponse.RequestLayout();
            } );
        }
    }
}
