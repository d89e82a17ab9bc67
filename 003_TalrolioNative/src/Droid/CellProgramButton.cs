/*
 * Shows a program section as a button labeled with the section's text. Tapping it opens the
 * section's target as a URL or deep link.
 */
using System;
using Android.Content;
using Android.Widget;
using Talrolio.SDK.Models;
using Android.Views;

namespace Talrolio.Native.Droid
{
    public class CellProgramButton : CoreCell<SDK.Models.ProgramSection>
    {
        public CellProgramButton() : 
            base("CellProgramButton")
        {
        }

        public override int ResourceID { get { return Resource.Layout.cell_program_button; } }

        private BaseActivity _activity;
        private bool _initialized = false;
        protected Button btnButton { get { return GetControl<Button>(Resource.Id.btnPrimary); } }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
                // The handler is attached once per cell. Because it reads Data at click time, a
                // recycled cell opens the target from its most recent bind.
                btnButton.Click += btnButton_Click;
            });
        }

        public override void BindData(object owner, Context context, ProgramSection data)
        {
            ExecuteMethod(nameof(BindData), delegate
            {			
                EnsureInitialized();

                _activity = owner as BaseActivity;

                Data = data;
                btnButton.Text = data.text;
            });
        }

        private void btnButton_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnButton_Click), delegate
            {
                Container.ViewPlatform.OpenUrlOrDeepLink(Data.target);
            });
        }
    }
}
