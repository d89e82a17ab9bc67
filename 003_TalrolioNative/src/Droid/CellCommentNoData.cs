/*
 * A comment-list row shown when there are no comments. On its first bind it sets a localized
 * prompt that invites the user to post the first comment.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{    
    public class CellCommentNoData : CoreCell<Comment>
    {
        #region Initialization

        /// <summary>
        /// Keeps the label text from being set again on later binds of the same cell.
        /// </summary>
        bool _initialized = false;

        public CellCommentNoData() :
                base("CellCommentNoData")
        {

        }

        public override int ResourceID { get { return Resource.Layout.cell_comment_no_data; } }

        #endregion

        #region Views

        protected TextView lblText { get { return GetControl<TextView>(Resource.Id.lblText); } }

        #endregion

        void EnsureInitialized()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized)
                    return;

                _initialized = true;

                lblText.Text = Container.TalrolioApp.GetLocalizedText(I18NToken.General_NoDataForListPluralWithforceAddContext_ActionWhyNot_Comment, "No Comments Found, why not be the first?");
            });
        }

        /// <summary>
        /// The bound comment is ignored, because the row's text does not depend on it.
        /// </summary>
        public override void BindData(object owner, Context context, Comment data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();
            });
        }
    }
}
