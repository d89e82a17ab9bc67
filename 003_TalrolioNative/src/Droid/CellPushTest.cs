/*
 * A row in the push settings list with a description label and a send button. BindData pulls both
 * texts and the test-push action from the view model of the owning PushSettingsActivity. The
 * button handler is attached once in OnViewCreated. It awaits the send and then shows a toast with
 * either the success text or the error text.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    /// <summary>The test row of the push settings: sends the account a test push.</summary>
    public class CellPushTest : CoreCell<Talrolio.SDK.Models.ValuePair>
    {
        public CellPushTest() : base(nameof(CellPushTest))
        {
        }

        public override int ResourceID => Resource.Layout.cell_push_test;

        protected TextView lblDescription => GetControl<TextView>(Resource.Id.lblDescription);
        protected Button btnSend => GetControl<Button>(Resource.Id.btnSend);

        PushSettingsViewModel _viewModel;

        public override void OnViewCreated(View view)
        {
            base.OnViewCreated(view);
            // The handler reads _viewModel when the button is clicked, not when it is attached, so
            // it uses whichever view model the latest BindData stored.
            btnSend.Click += (sender, e) => ExecuteMethodAsync("btnSend_Click", async () =>
            {
                var sent = await _viewModel.SendTestPush();
                HUD.ShowToast(Context, sent ? _viewModel.Text_SendSuccess : _viewModel.Text_SendError);
            });
        }

        public override void BindData(object owner, Context context, Talrolio.SDK.Models.ValuePair data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                Data = data;
                // An owner that is not a PushSettingsActivity leaves _viewModel null, and both
                // labels below then get null text.
                _viewModel = (owner as PushSettingsActivity)?.ViewModel;
                lblDescription.Text = _viewModel?.Text_Notice;
                btnSend.Text = _viewModel?.Text_Send;
            });
        }
    }
}
