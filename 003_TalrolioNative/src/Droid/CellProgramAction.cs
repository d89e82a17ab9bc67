/*
 * Shows the action row of a program detail screen. A main button, whose label and color reflect
 * the program's state, opens the schedule screen, and two more buttons download the program as an
 * Excel or PDF file. Each download fetches bytes from the app and writes them under a dated folder
 * in external storage. It then opens the file through a FileProvider content URI in whatever app
 * handles that type. Handlers are attached once; each bind replaces the activity and section they
 * read, and the owner must be a ProgramDetailActivity.
 */
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Talrolio.SDK.Models;
using Java.IO;

using Intent = Android.Content.Intent;
using Path = System.IO.Path;
namespace Talrolio.Native.Droid
{
    public class CellProgramAction : CoreCell<SDK.Models.ProgramSection>
    {
        private ProgramDetailActivity _activity;
        private bool _initialized;

        public CellProgramAction() :
            base("CellProgramAction")
        {
        }

        public override int ResourceID
        {
            get { return Resource.Layout.cell_program_action; }
        }

        protected Button btnButton
        {
            get { return GetControl<Button>(Resource.Id.btnPrimary); }
        }

        protected LinearLayout btnExcel
        {
            get { return GetControl<LinearLayout>(Resource.Id.btnExcel); }
        }

        protected LinearLayout btnPdf
        {
            get { return GetControl<LinearLayout>(Resource.Id.btnPdf); }
        }

        protected TextView lblExcel
        {
            get { return GetControl<TextView>(Resource.Id.lblExcel); }
        }

        protected TextView lblPdf
        {
            get { return GetControl<TextView>(Resource.Id.lblPdf); }
        }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
                // The guard makes recycled cells attach each click handler only once. The handlers
                // read _activity and Data, which every bind refreshes.
                btnButton.Click += btnButton_Click;
                btnExcel.Click += btnExcel_Click;
                btnPdf.Click += btnPdf_Click;
            });
        }

        public override void BindData(object owner, Context context, ProgramSection data)
        {
            ExecuteMethod(nameof(BindData), delegate
            {
                EnsureInitialized();

                _activity = owner as ProgramDetailActivity;
                Data = data;

                lblExcel.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_ProgramAction_DownloadExcel, "Download Excel");
                lblPdf.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_ProgramAction_DownloadPdf, "Download PDF");

                // States are checked in order, and an existing response wins over expiry. A
                // program with a response shows the schedule label in the active color even after
                // expire_utc has passed. An expired program without a response gets the inactive
                // color, and everything else, including a null expire_utc, gets green.
                if (_activity.ViewModel.Program.program_response != null)
                {
                    string textFormat = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_ProgramAction_ViewSchedule_Fmt, "View Schedule");
                    // The localized format receives the faction's own word for a program. The
                    // "View Schedule" fallback has no placeholder, so the argument is ignored
                    // there. With the naming "Course" and the format "{0} Expired", the label
                    // becomes "COURSE EXPIRED".
                    btnButton.Text = string.Format(textFormat, _activity.ViewModel.Faction.naming.program).ToUpper();
                    btnButton.SetBackgroundColor(CoreAssumptions.COLOR_Active.ConvertHexToColor());
                }
                else if (_activity.ViewModel.Program.expire_utc != null
                         && _activity.ViewModel.Program.expire_utc < DateTime.UtcNow)
                {
                    string textFormat = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_ProgramAction_ProgramExpired_Fmt, "{0} Expired");
                    btnButton.Text = string.Format(textFormat, _activity.ViewModel.Faction.naming.program).ToUpper();
                    btnButton.SetBackgroundColor(CoreAssumptions.COLOR_Inactive.ConvertHexToColor());
                }
                else
                {
                    string textFormat = Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_ProgramAction_ViewSchedule_Fmt, "View Schedule");
                    btnButton.Text = string.Format(textFormat, _activity.ViewModel.Faction.naming.program).ToUpper();
                    btnButton.SetBackgroundColor(CoreAssumptions.COLOR_Green.ConvertHexToColor());
                }
            });
        }

        private void DownloadExcel()
        {
            ExecuteMethodAsync(nameof(DownloadExcel), async delegate
            {
                try
                {
                    // EnsurePermission receives this method as a delegate. When it returns false,
                    // the download stops here before the HUD is shown.
                    if (!_activity.EnsurePermission(DownloadExcel))
                        return;

                    HUD.Show(this.Context, "Downloading file..");

                    var fileData = await Container.TalrolioApp.ProgramDownloadExcelAsync(_activity.ViewModel.Program.faction_id, _activity.ViewModel.Program.program_id, null);
                    var downloadPath = global::Android.OS.Environment.ExternalStorageDirectory;
                    // Files go to <external storage>/Downloads/<INTERNAL_APP_NAME>/<yyyy_MM_dd>/,
                    // one folder per local date. Downloads of the same program on the same day
                    // therefore share a path.
                    var directory = Path.Combine(downloadPath.Path, "Downloads", CoreAssumptions.INTERNAL_APP_NAME, DateTime.Now.ToString("yyyy_MM_dd"));
                    Container.FileStore.EnsureFolderExists(directory);
                    var path = Path.Combine(directory, CleanFileName(_activity.ViewModel.Program.title) + ".xlsx");
                    Container.FileStore.WriteFile(path, fileData);
                    HUD.Dismiss();

                    // Open new intent
                    var intent = new Intent(Intent.ActionView);
                    // The file is exposed through the app's FileProvider, whose authority is the
                    // package name plus ".fileprovider", rather than as a raw file path.
                    // GrantReadUriPermission lets the receiving app read that content URI.
                    var contentUri = FileProvider.GetUriForFile(
                        this.Context,
                        Container.ViewPlatform.PackageName + ".fileprovider",
                        new Java.IO.File(path));
                    intent.SetDataAndType(contentUri, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                    _activity.StartActivity(intent);
                }
                catch (Exception ex)
                {
                    // Any failure, whether from the permission check, the download, the file write
                    // or launching the viewer, ends here and shows the exception message, with
                    // 2400 as the timeout argument.
                    HUD.ShowErrorWithStatus(this.Context, ex.Message, 2400);
                }
            });
        }

        /// <summary>
        /// Follows the same steps as DownloadExcel, with a localized HUD message, the PDF endpoint,
        /// a .pdf extension and the application/pdf type.
        /// </summary>
        private void DownloadPdf()
        {
            ExecuteMethodAsync(nameof(DownloadPdf), async delegate
            {
                try
                {
                    if (!_activity.EnsurePermission(DownloadPdf))
                        return;
                
                    HUD.Show(this.Context, Container.TalrolioApp.GetLocalizedText(I18NToken.CELL_ProgramAction_Downloading, "Downloading file.."));

                    var fileData = await Container.TalrolioApp.ProgramDownloadPdfAsync(_activity.ViewModel.Program.faction_id, _activity.ViewModel.Program.program_id, null);
                    var downloadPath = global::Android.OS.Environment.ExternalStorageDirectory;
                    var directory = Path.Combine(downloadPath.Path, "Downloads", CoreAssumptions.INTERNAL_APP_NAME, DateTime.Now.ToString("yyyy_MM_dd"));
                    Container.FileStore.EnsureFolderExists(directory);
                    var path = Path.Combine(directory, CleanFileName(_activity.ViewModel.Program.title) + ".pdf");
                    Container.FileStore.WriteFile(path, fileData);
                    HUD.Dismiss();

                    // Open new intent
                    var intent = new Intent(Intent.ActionView);
                    var contentUri = FileProvider.GetUriForFile(
                        this.Context,
                        Container.ViewPlatform.PackageName + ".fileprovider",
                        new Java.IO.File(path));
                    intent.SetDataAndType(contentUri, "application/pdf");
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                    _activity.StartActivity(intent);
                }
                catch (Exception ex)
                {
                    HUD.ShowErrorWithStatus(this.Context, ex.Message, 2400);
                }
            });
        }

        private void btnButton_Click(object sender, EventArgs e)
        {
            ExecuteMethod(nameof(btnButton_Click), delegate
            {
                var route =
                    ProgramAssignmentsActivity.CreateRoute(_activity.ViewModel.Faction, _activity.ViewModel.Program);
                // Request code ProgramDetailActivity.REQUEST_ASSIGNMENTS identifies the result that comes back from the schedule screen.
                _activity.StartActivityForResult<ProgramAssignmentsActivity, ProgramAssignmentsActivity.RouteInfo>(route, ProgramDetailActivity.REQUEST_ASSIGNMENTS, true, Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            });
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // The click handlers call the download methods directly, and those methods wrap their
            // own work in ExecuteMethodAsync.
            DownloadExcel();
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            DownloadPdf();
        }

        private string CleanFileName(string name)
        {
            // Removes spaces and every character the platform reports as invalid in file names or
            // paths, one character at a time. For example, "Spring Camp/2" becomes "SpringCamp2".
            // If nothing is left, the file name is just the extension.
            string invalidChars = " " + new string(global::System.IO.Path.GetInvalidFileNameChars()) + new string(global::System.IO.Path.GetInvalidPathChars());
            foreach (char c in invalidChars)
            {
                name = name.Replace(c.ToString(), "");
            }
            return name;
        }
    }
}
