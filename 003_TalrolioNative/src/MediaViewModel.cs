/*
 * Supplies localized prompts for picking or recording media and creates posts: text posts
 * directly, and photo or video posts once their upload reports completion. The upload handlers
 * read the post details from the upload request's callback argument, so whoever queues an upload
 * must attach a PostCreateInput there for a post to be created.
 */
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.Native.Services.MediaUploader;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
    public class MediaViewModel : BaseViewModel
    {
        public MediaViewModel(IViewModelView view) : base(view, "MediaViewModel") { }

        public string Text_ModerationWarning { get { return TalrolioApp.GetLocalizedText(I18NToken.SubmitToModeration, "Item will be submitted for approval. Please allow some time for moderators to process it."); } }
        public string Text_UnableToPrepare
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.UnableToPrepareUpload, "Unable to start upload. Please try again in a few seconds");
            }
        }

        public string Text_PreparingVideo
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.PreparingVideo, "Preparing video..");
            }
        }

        public string Text_PreparingPhoto
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.PreparingPhoto, "Preparing photo..");
            }
        }


        /// <summary>
        /// Labels for the four capture choices: new or existing photo, new or existing video.
        /// </summary>
        public string Text_TakeNewPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.TakeNewPhoto, "Take a Photo"); } }
        public string Text_ChooseExistingPhoto { get { return TalrolioApp.GetLocalizedText(I18NToken.ChooseExistingPhoto, "Choose a Photo"); } }
        public string Text_TakeNewVideo { get { return TalrolioApp.GetLocalizedText(I18NToken.TakeNewVideo, "Record a Video"); } }
        public string Text_ChooseExistingVideo { get { return TalrolioApp.GetLocalizedText(I18NToken.ChooseExistingVideo, "Choose a Video"); } }

        /// <summary>
        /// Passes the input straight to the app and returns its result unchanged.
        /// </summary>
        public Task<ItemResult<Post>> DoPostTextCreate(PostCreateInput input)
        {
            return ExecuteFunctionAsync(nameof(DoPostTextCreate), async () =>
            {
                return await TalrolioApp.PostTextCreateAsync(input, null);
            });
        }

        public Task OnPhotoUploadComplete(UploadRequest request)
        {
            return ExecuteMethodAsync(nameof(OnPhotoUploadComplete), async () =>
            {
                // GetValueOrDefault treats an unknown outcome (null) as failure, so nothing is
                // posted then.
                if (request.Succeeded.GetValueOrDefault())
                {
                    // The as cast yields null for a missing or other-typed argument, and the
                    // upload is then left without a post; the result of the create call is not
                    // inspected.
                    var createInput = request.CallbackArgument as PostCreateInput;
                    if (createInput != null)
                    {
                        await TalrolioApp.PostPhotoCreateAsync(createInput);
                    }
                }
            });
        }

        public Task OnVideoUploadComplete(UploadRequest request)
        {
            return ExecuteMethodAsync(nameof(OnVideoUploadComplete), async () =>
            {
                // Same flow as the photo handler, but creates a video post.
                if (request.Succeeded.GetValueOrDefault())
                {
                    var createInput = request.CallbackArgument as PostCreateInput;
                    if (createInput != null)
                    {
                        await TalrolioApp.PostVideoCreateAsync(createInput);
                    }
                }
            });
        }
    }
}
