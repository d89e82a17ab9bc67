/*
 * Shows a static notice screen: a header and a message filled from localised texts or configured
 * labels, with the dashboard title set to the external app name. It has no view model and handles
 * no input.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    public class NoFactionsFragment : BaseFragment
    {
        public NoFactionsFragment() : base("NoFactionsFragment")
        {

        }
        protected TextView lblHeader => GetControl<EditText>(Resource.Id.lblHeader);

        protected TextView lblMessage => GetControl<TextView>(Resource.Id.lblMessage);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () =>
            {
                return inflater.Inflate(Resource.Layout.fragment_nofactions, null);
            });
        }

        /// <summary>
        /// Fills both labels, then sets the dashboard title. The title call needs the host activity
        /// to implement IDashboardActivity.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);

                // Localised texts are set first, with the talrolio name filling each {0}; non-empty
                // configured labels below override them.
                lblHeader.Text = string.Format(TalrolioApp.GetLocalizedText(I18NToken.nofactions_lbl_header_1, "You talrolio't joined a {0}!"), TalrolioApp.GetLocalizedTalrolioName());
                lblMessage.Text = string.Format(TalrolioApp.GetLocalizedText(I18NToken.nofactions_lbl_message_1,
                    "Once you join a {0}, you will be able to engage with them here. To get started, hit the menu on the top right and click 'Find {0}'"), 
                    TalrolioApp.GetLocalizedTalrolioName());

                // Example: with LABEL_NOFACTION_HEADER empty and LABEL_NOFACTION_MESSAGE set, the
                // header keeps the formatted localised text, while the message shows the
                // configured label verbatim with no {0} substitution.
                if (!string.IsNullOrEmpty(CoreAssumptions.LABEL_NOFACTION_HEADER))
                {
                    lblHeader.Text = CoreAssumptions.LABEL_NOFACTION_HEADER;
                }
                if (!string.IsNullOrEmpty(CoreAssumptions.LABEL_NOFACTION_MESSAGE))
                {
                    lblMessage.Text = CoreAssumptions.LABEL_NOFACTION_MESSAGE;
                }

                ((Activity as IDashboardActivity)).SetHeaderTitle(null, CoreAssumptions.EXTERNAL_APP_NAME, string.Empty);
            });
        }
    }
}
