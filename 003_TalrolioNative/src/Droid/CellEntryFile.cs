using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using CoreSchedulers = System.Reactive.Concurrency;

namespace Talrolio.Native.Droid
{
    public class CellEntryFile : CoreViewHolderCell<EntryFile>
    {
        public bool PreventSelfHighlight { get; set; }

        private CellForumEntry _ownerCell = null;

        // CellInitializer: Start		
        private bool _initialized = false;

        public CellEntryFile() : base("CellEntryFile")
        {

        }

        protected LinearLayout vwRoot { get { return GetControl<LinearLayout>(Resource.Id.vwRoot); } }

        protected ImageView imgFile { get { return GetControl<ImageView>(Resource.Id.imgFile); } }
        protected TextView icnFile { get { return GetControl<TextView>(Resource.Id.icnFile); } }
        protected TextView lblName { get { return GetControl<TextView>(Resource.Id.lblName); } }

        public override void OnViewCreated(Android.Views.View view)
        {
            ExecuteMethod(nameof(OnViewCreated), delegate
            {
                base.OnViewCreated(view);
            });
        }

        public override void BindData(object owner, Android.Content.Context context, EntryFile item)
        {
            ExecuteMethod(nameof(BindData), delegate
            {
                this.Data = item;
                _ownerCell = (owner as CellForumEntry);
                this.EnsureInitialized(owner, context);

                this.lblName.Text = item.name;

                if (!item.is_image && !item.is_video)
                {
                    imgFile.SetHidden(true);
                    icnFile.SetHidden(false);
                    icnFile.Text = "\uF0F6";
                }
                else
                {
                    imgFile.SetImageBitmap(null);

                    if (!string.IsNullOrEmpty(item.public_url))
                    {
                        icnFile.SetHidden(true);
                        imgFile.SetHidden(false);
                        Container.ImageLoader.DisplayImage(item.public_url, imgFile, Container.ImageLoaderDefaultOptions);
                    }
                    else
                    {
                        imgFile.SetHidden(true);
                        icnFile.SetHidden(false);
                        icnFile.Text = "\uF1C5";
                    }

                    //if video - set icon to top of it
                    if (item.is_video)
                    {
                        icnFile.SetHidden(false);
                        icnFile.Text = "\uF144";
                    }
                }
            });
        }

        #region Events and Helpers

        protected void DoDownloadFile()
        {
            ExecuteMethod(nameof(DoDownloadFile), delegate
            {
                if (_ownerCell != null && _ownerCell._searchActivity != null)
                {
                    //if we belong to the search activity just show it
                    this._ownerCell._searchActivity.CellSelected(this._ownerCell.Data);
                    return;
                }

                if (_ownerCell != null && _ownerCell._activity != null)
                {
                    //Show the media detail activity
                    if (this.Data.is_image && !string.IsNullOrEmpty(this.Data.public_url))
                    {
                        var ri = new MediaDetailActivity.RouteInfo()
                        {
                            Title = this.Data.name,
                            Caption = string.Empty,

                            MediaOnly = true,
                            CanDelete = false,
                            AutoPlay = false,
                            InitialModeIsolated = true,
                            IsVideo = false,
                            ImageUrl = this.Data.public_url
                        };

                        _ownerCell._activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(ri);

                        return;
                    }

                    //Show the media detail activity
                    if (this.Data.is_video && !string.IsNullOrEmpty(this.Data.video_url))
                    {
                        var ri = new MediaDetailActivity.RouteInfo()
                        {
                            Title = this.Data.name,
                            Caption = string.Empty,
                            MediaOnly = true,
                            CanDelete = false,
                            AutoPlay = true,
                            InitialModeIsolated = true,
                            IsVideo = true,
                            ImageUrl = this.Data.public_url,
                            VideoUrl = this.Data.video_url
                        };

                        _ownerCell._activity.StartActivity<MediaDetailActivity, MediaDetailActivity.RouteInfo>(ri);

                        return;
                    }

                    if (!string.IsNullOrEmpty(this.Data.public_url))
                    {
                        //We have to use this new permission stuff now..yay...
                        if (this._ownerCell._activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted
                            || this._ownerCell._activity.CheckCallingOrSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted)
                        {
                            AndroidX.Core.App.ActivityCompat.RequestPermissions(
                                _ownerCell._activity, new string[] { Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, ThreadDetailActivity.PERMISSION_REQUEST);
                            return;
                        }

                        var message = Container.TalrolioApp.GetLocalizedText(I18NToken.CellEntry_DownloadStarted, "Download has started. Once completed it will appear in your photo album.");
                        HUD.ShowToast(_ownerCell._activity, message);
                        this.Container.ViewPlatform.OpenUrlOrDeepLink(this.Data.public_url);
                        return;
                    }
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                vwRoot.Click -= vwRoot_Click;
            }

            base.Dispose(disposing);
        }

        #endregion

        // CellInitializer: End - Do not edit or remove this line

        // CellInitializer: Start		
        protected void EnsureInitialized(object owner, Android.Content.Context context)
        {
            ExecuteMethod(nameof(EnsureInitialized), delegate
            {
                if (_initialized)
                    return;

                _initialized = true;
                vwRoot.Click += this.vwRoot_Click;
            });
        }

        protected void vwRoot_Click(object sender, System.EventArgs e)
        {
            ExecuteMethod(nameof(vwRoot_Click), delegate
            {
                DoDownloadFile();
            });
        }
        // CellInitializer: End - Do not edit or remove this line
    }
}
