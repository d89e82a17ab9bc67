/*
 * A list cell that shows an entity's text_1 value in a single text view; EntityFragment uses it
 * for entities whose ui_tag is "text". It keeps the same EnsureInitialized guard as the other
 * cells, but here the guard only sets its flag and wires no handlers.
 */
using Android.Content;
using Android.Widget;

using Talrolio;
using Talrolio.SDK.Models;
using Talrolio.Native;
using Talrolio.Native.Droid.Core.Controls;

namespace Talrolio.Native.Droid
{
    public class CellEntityText : CoreCell<Entity>
    {
        #region Properties
        public override int ResourceID
        {
            get
            {
                return Resource.Layout.cell_entity_text;
            }
        }

        protected TextView lblText
        {
            get
            {
                return GetControl<TextView>(Resource.Id.lblText);
            }
        }
        #endregion

        private bool _initialized;

        public CellEntityText() : base(nameof(CellEntityText))
        {
        }

        private void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                {
                    return;
                }

                _initialized = true;
            });
        }

        /// <summary>
        /// Stores the entity as Data and copies text_1 into the label; no click handling is
        /// attached.
        /// </summary>
        public override void BindData(object owner, Context context, Entity data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                // Core
                Data = data;

                // Labels
                lblText.Text = data.text_1;
            });
        }
    }
}
