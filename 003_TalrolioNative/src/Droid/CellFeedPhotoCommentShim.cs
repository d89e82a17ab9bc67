/*
 * Lets a comment-list row show the photo feed cell. The inner CellFeedPhoto is built with the
 * manager flag, and the layout resource, view and context are all forwarded to it.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public class CellFeedPhotoCommentShim : CoreCell<Comment>
    {
        public CellFeedPhotoCommentShim(bool isManager) : base("CellFeedPhotoCommentShim")
        {
            _cellFeedPhoto = new CellFeedPhoto(isManager);
        }

        private CellFeedPhoto _cellFeedPhoto;

        public override int ResourceID => _cellFeedPhoto.ResourceID;
        public override View View { get => _cellFeedPhoto.View; set => _cellFeedPhoto.View = value; }
        public override Context Context { get => base.Context; set { base.Context = value; _cellFeedPhoto.Context = value; } }

        public override void BindData(object owner, Context context, Comment data)
        {
            ExecuteMethod("BindCellData", () =>
            {
                var activity = owner as CommentsActivity;
                // The Comment argument is not used. The row binds the feed item from the owning
                // CommentsActivity's view model, so owner is expected to be that activity.
                _cellFeedPhoto.BindData(owner, context, activity.ViewModel.FeedItem);
            });
        }
    }
}
