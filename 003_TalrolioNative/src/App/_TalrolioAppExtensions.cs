/*
 * Thin extension overloads on ITalrolioApp that reshape arguments and forward each call once,
 * returning the app's task unchanged. Some fill trailing arguments with null. The occasion fetches
 * turn onlineOnly into its opposite before passing it on. The upload-address call forwards only
 * the file name of path, and uses the override group when one is given. Nothing is stored between
 * calls, so they can be used in any order.
 */
using System;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Responses;

namespace Talrolio.Native
{
    /// <summary>
    /// Static and stateless, so every member can be called on any ITalrolioApp without setup.
    /// </summary>
    public static class _TalrolioAppExtensions
    {
        /// <summary>emailOnly: the signer is sent the document by e-mail (a reminder) rather than signing here.</summary>
        public static Task<ItemResult<SendDocumentResult>> SignDocumentUnsafeAsync(this ITalrolioApp app, Guid faction_id, Guid seat_package_item_id, bool emailOnly)
            => app.SignDocumentUnsafeAsync(faction_id, seat_package_item_id, allow_remind: emailOnly);

        /// <summary>An upload's address for a file of a post; the override names the group the post is in.</summary>
        public static Task<ItemResult<PreSignedUrl>> PresignedUrlGetUnsafeAsync(this ITalrolioApp app, Guid faction_id, AssetType assetType, MediaTarget target, string path, Guid? post_id, Guid? faction_id_override = null)
            => app.PresignedUrlGetUnsafeAsync(faction_id_override ?? faction_id, assetType, target, System.IO.Path.GetFileName(path), post_id);

        /// <summary>
        /// The app's delete takes a third argument, which this overload and the five below always
        /// set to null; callers who need to set it must call the app directly.
        /// </summary>
        public static Task<ActionResult> CommentDeleteAsync(this ITalrolioApp app, Guid faction_id, Guid comment_id) => app.CommentDeleteAsync(faction_id, comment_id, null);
        public static Task<ActionResult> RemarkDeleteAsync(this ITalrolioApp app, Guid faction_id, Guid remark_id) => app.RemarkDeleteAsync(faction_id, remark_id, null);
        public static Task<ActionResult> ProgramRemarkDeleteAsync(this ITalrolioApp app, Guid faction_id, Guid program_remark_id) => app.ProgramRemarkDeleteAsync(faction_id, program_remark_id, null);
        public static Task<ActionResult> ProgramRemarkReplyDeleteAsync(this ITalrolioApp app, Guid faction_id, Guid program_remark_reply_id) => app.ProgramRemarkReplyDeleteAsync(faction_id, program_remark_reply_id, null);
        public static Task<ActionResult> OccasionRemarkDeleteAsync(this ITalrolioApp app, Guid faction_id, Guid occasion_remark_id) => app.OccasionRemarkDeleteAsync(faction_id, occasion_remark_id, null);
        public static Task<ActionResult> OccasionRemarkReplyDeleteAsync(this ITalrolioApp app, Guid faction_id, Guid occasion_remark_reply_id) => app.OccasionRemarkReplyDeleteAsync(faction_id, occasion_remark_reply_id, null);

        /// <summary>PreProcessData receives the page (it is the fetch's onFetched).</summary>
        public static Task<bool> FormConfigsGetAsync(this ITalrolioApp app, RequestToken requestToken, Guid faction_id, int skip, int take, Action<RequestToken, ListResult<FormConfig>> PreProcessData)
            => app.FormConfigsGetAsync(requestToken, faction_id, skip, take, onFetched: PreProcessData);

        /// <summary>onlineOnly: only fresh data from the server (no stale cached copy first).</summary>
        public static Task<bool> OccasionsFetchAllAsync(this ITalrolioApp app, RequestToken requestToken, Guid faction_id, DateTime start, DateTime end, Guid? occasion_category_id, string term_tags, string keyword, bool onlineOnly, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched)
            => app.OccasionsFetchAllAsync(requestToken, faction_id, start, end, occasion_category_id, term_tags, keyword, !onlineOnly, force, onFetched);

        /// <summary>
        /// Like OccasionsFetchAllAsync but without a category filter. onlineOnly is inverted before
        /// forwarding: for example, onlineOnly true passes false in the eighth position, and
        /// onlineOnly false passes true.
        /// </summary>
        public static Task<bool> OccasionsFetchSelfAsync(this ITalrolioApp app, RequestToken requestToken, Guid faction_id, DateTime start, DateTime end, string term_tags, string keyword, bool onlineOnly, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched)
            => app.OccasionsFetchSelfAsync(requestToken, faction_id, start, end, term_tags, keyword, !onlineOnly, force, onFetched);

        /// <summary>
        /// Has no end date and no onlineOnly; the argument between take and force is always null
        /// here, so this overload cannot set it.
        /// </summary>
        public static Task<bool> OccasionsFetchSelfListAsync(this ITalrolioApp app, RequestToken requestToken, Guid faction_id, DateTime start, string term_tags, string keyword, int take, bool force, FetchedRequestDelegate<ListResult<Occasion>> onFetched)
            => app.OccasionsFetchSelfListAsync(requestToken, faction_id, start, term_tags, keyword, take, null, force, onFetched);
    }
}
