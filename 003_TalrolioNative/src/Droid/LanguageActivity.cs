/*
 * Lets the user choose the app language from a spinner and apply it. OnCreate builds the
 * LanguageViewModel, loads the layout and sets labels. It then fills the spinner from
 * ViewModel.Languages and preselects the current language. The ItemSelected handler keeps the
 * chosen id in _selectedLanguage. DoUpdate sends that id to the view model and, on success, opens
 * DashboardActivity. DoForceLanguageUpdate reloads translations and rebuilds the spinner's list.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using Talrolio.SDK;
using System;
using System.Linq;
using static Android.Widget.AdapterView;

namespace Talrolio.Native.Droid
{
    [Activity(Label = "Social Talrolio", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Talrolio")]
    public class LanguageActivity : BaseActivity, IViewModelView
    {
        /// <summary>
        /// Holds the id of the language picked in the spinner. It is empty when the picked entry is
        /// null, and this value is what DoUpdate submits.
        /// </summary>
        private string _selectedLanguage;

        public LanguageActivity()
            : base("LanguageActivity")
        {

        }

        protected Spinner txtLanguage
        {
            get { return this.GetControl<Spinner>(Resource.Id.txtLanguage); }
        }

        protected TextView btnClose
        {
            get { return this.GetControl<TextView>(Resource.Id.btnClose); }
        }

        protected Button btnUpdate
        {
            get { return this.GetControl<Button>(Resource.Id.btnUpdate); }
        }

        protected TextView lblTitle
        {
            get { return this.GetControl<TextView>(Resource.Id.lblTitle); }
        }

        protected TextView lblHeader
        {
            get { return this.GetControl<TextView>(Resource.Id.lblHeader); }
        }

        protected TextView lblFooter
        {
            get { return this.GetControl<TextView>(Resource.Id.lblFooter); }
        }

        public LanguageViewModel ViewModel { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ExecuteMethod("OnCreate", () => {
                base.OnCreate(savedInstanceState);

                this.ViewModel = new LanguageViewModel(this);

                SetContentView(Resource.Layout.LanguageActivity);

                btnUpdate.Click += btnUpdate_Click;
                btnClose.Click += btnClose_Click;

                lblTitle.Text = ViewModel.Text_Title;
                lblHeader.Text = ViewModel.Text_PleaseSelect;
                lblFooter.Text = ViewModel.Text_LanguageWarning;
                btnUpdate.Text = ViewModel.Text_UpdateLanguage;

                // Start runs before the spinner is built, which reads ViewModel.Languages and
                // ViewModel.CurrentLanguage.
                ViewModel.Start();

                txtLanguage.Adapter = new ArrayAdapter<IDPair>(this, Resource.Layout.TalrolioSpinnerItemSimpleText, ViewModel.Languages.ToArray());
                (txtLanguage.Adapter as ArrayAdapter<IDPair>).SetDropDownViewResource(Resource.Layout.TalrolioSpinnerItemSimpleTextDropDown);

                // The handler is attached before SetSelection, so the preselected language is
                // reported through the same path as a user's choice.
                txtLanguage.ItemSelected += txtLanguage_ItemSelected;
                // Finds the position of the current language by id. For example, if the current
                // language is the third entry, pos is 2.
                int pos = ViewModel.Languages.FindIndex(x => x.id == ViewModel.CurrentLanguage.id);

                txtLanguage.SetSelection(pos);

            });
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

            OverridePendingTransitionDefault(Resource.Animation.hold, Resource.Animation.slide_down);
        }

        protected void DoForceLanguageUpdate()
        {
            ExecuteMethodAsync("DoForceLanguageUpdate", async () => {
                try
                {
                    // The loading text comes from the localized token, with "Loading.." as the
                    // fallback.
                    HUD.Show(this, TalrolioApp.GetLocalizedText(I18NToken.Loading, "Loading.."));
                    await TalrolioApp.UpdateTranslations(true);

                    // After translations reload, the spinner gets a new adapter built from
                    // ViewModel.Languages, with the same item and drop-down layouts as in
                    // OnCreate.
                    txtLanguage.Adapter = new ArrayAdapter<IDPair>(this, Resource.Layout.TalrolioSpinnerItemSimpleText, ViewModel.Languages.ToArray());
                    (txtLanguage.Adapter as ArrayAdapter<IDPair>).SetDropDownViewResource(Resource.Layout.TalrolioSpinnerItemSimpleTextDropDown);

                    HUD.ShowSuccessWithStatus(this, "Data Refreshed, kill app and restart app for best results.", 2000);

                }
                catch (Exception ex)
                {
                    LogError(ex, "DoForceLanguageUpdate");
                    // Errors here show the exception's own message for 2500 ms instead of a
                    // localized text.
                    HUD.ShowErrorWithStatus(this, ex.Message, 2500);
                }
            }); 
        }

        protected void DoUpdate()
        {
            ExecuteMethod("DoUpdate", () => {
                try
                {
                    HUD.Show(this, ViewModel.Text_General_Sending);

                    // UpdateLanguage is called synchronously with the last selected id.
                    bool success = ViewModel.UpdateLanguage(_selectedLanguage);
                    if (success)
                    {
                        HUD.Dismiss();
                        // On success, DashboardActivity is started with the slide_up/downward
                        // animation pair.
                        StartActivity<DashboardActivity>(true, "", true, Resource.Animation.slide_up, Resource.Animation.downward);
                    }
                    else
                    {
                        HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                    } 
                }
                catch (Exception ex)
                {
                    LogError(ex, "DoUdate");
                    HUD.ShowErrorWithStatus(this, ViewModel.Text_General_UnableToSubmit, 1500);
                }
            });
        }


        private void txtLanguage_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            ExecuteMethod("txtLanguage_ItemSelected", () => {
                // Indexes ViewModel.Languages by the spinner position, relying on the adapter
                // holding the same entries in the same order as that list.
                var language = ViewModel.Languages[this.txtLanguage.SelectedItemPosition];
                if (language != null)
                {
                    _selectedLanguage = language.id;
                }
                else
                {
                    _selectedLanguage = "";
                }
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnClose_Click", () => {
                FinishWithAnimation(Resource.Animation.hold, Resource.Animation.slide_down);
            });
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ExecuteMethod("btnUpdate_Click", () => {
                DoUpdate();
            });
        }




    }
}
