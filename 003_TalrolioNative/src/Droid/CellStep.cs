/*
 * Binds a Step into a row with its name, an optional description, and a nested list of its meta
 * entries. The owner is cast to CellAssignment: its host activity goes to the meta adapter, and
 * its view width sets the list width. Entries with ui_token "user" get input cells, and "admin" or
 * any other token gets admin cells. CellCreate and CellGetType keep the same mapping.
 */
using System;
using Android.Views;
using Android.Widget;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid {

    public class CellStep : CoreCell<Step> {

        #region Properties
        /// <summary>
        /// EnsureInitialized only flips this flag; no handlers are attached for this cell.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Built on the first bind and reused, with its data replaced on later binds.
        /// </summary>
        private CoreArrayAdapter<StepMeta> _adapter;

        public CellStep()
            : base("CellStep") {
        }

        public override int ResourceID {
            get { return Resource.Layout.CellStep; }
        }

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }
        protected TextView lblDescription { get { return GetControl<TextView>(Resource.Id.lblDescription); } }
        protected ListView tblMetas { get { return GetControl<ListView>(Resource.Id.tblMetas); } }
        protected LinearLayout vwInner { get { return GetControl<LinearLayout>(Resource.Id.vwInner); } }

        #endregion

        private void EnsureInitialized() {
            ExecuteMethod("EnsureInitialized", delegate {
                if (_initialized) return;
                _initialized = true;
            });
        }

        public override void BindData(object owner, Android.Content.Context context, Step data) {
            ExecuteMethod("BindData", delegate {
                EnsureInitialized();
                Data = data;

                // Prep
                lblText.Text = data.name;
                lblDescription.Text = data.description;
                // A null or empty description hides its label.
                lblDescription.SetGone(string.IsNullOrEmpty(lblDescription.Text));

                var host = owner as CellAssignment;

                // Hides the meta list when ui_meta is null or empty; the adapter step below still
                // runs either way.
                if (data.ui_meta == null || data.ui_meta.Count == 0) {
                    tblMetas.SetGone(true);
                } else {
                    tblMetas.SetGone(false);
                }

                // Data
                if (_adapter == null) {
                    _adapter = new CoreArrayAdapter<StepMeta>(this, host.Host.Activity, data.ui_meta, CellCreate, CellGetType);
                    tblMetas.Adapter = _adapter;
                } else {
                    _adapter.ReplaceData(data.ui_meta);
                    _adapter.NotifyDataSetChanged();
                    tblMetas.Adapter = _adapter;
                }

                // Post
                _adapter.ExpandToWrapContent(tblMetas, data, host.View.Width - 90.ToDip(Context));
                tblMetas.Parent.Parent.RequestLayout();
            });
        }

        /// <summary>
        /// Under "user", every response kind, including any not listed, yields CellStepMetaInput.
        /// Only tokens other than "user" give CellStepMetaAdmin.
        /// </summary>
        private CoreCell<StepMeta> CellCreate(int position, View convertView, ViewGroup parent) {
            return ExecuteFunction<CoreCell<StepMeta>>("CellCreate", delegate {
                var item = Data.ui_meta[position];
                switch (item.ui_token) {
                case "user":
                    switch (item.response_kind) {
                    case StepResponseKind.Attestation:
                    case StepResponseKind.Cederom:
                        return new CellStepMetaInput();
                    case StepResponseKind.Image:
                    case StepResponseKind.Video:
                        return new CellStepMetaInput();
                    case StepResponseKind.VideoChat:
                        return new CellStepMetaInput();
                    }
                    return new CellStepMetaInput();
                case "admin":
                    return new CellStepMetaAdmin();
                default:
                    return new CellStepMetaAdmin();
                }
            });
        }

        /// <summary>
        /// Must return the type that CellCreate builds for the same position.
        /// </summary>
        private Type CellGetType(int position) {
            return ExecuteFunction<Type>("CellGetType", delegate {
                var item = Data.ui_meta[position];
                switch (item.ui_token) {
                case "user":
                    switch (item.response_kind) {
                    case StepResponseKind.Attestation:
                    case StepResponseKind.Cederom:
                        return typeof(CellStepMetaInput);
                    case StepResponseKind.Image:
                    case StepResponseKind.Video:
                        return typeof(CellStepMetaInput);
                    case StepResponseKind.VideoChat:
                        return typeof(CellStepMetaInput);
                    }
                    return typeof(CellStepMetaInput);
                case "admin":
                    return typeof(CellStepMetaAdmin);
                default:
                    return typeof(CellStepMetaAdmin);
                }
            });
        }
    }
}
