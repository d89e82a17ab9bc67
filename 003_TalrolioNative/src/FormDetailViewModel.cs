/*
 * Shows one form as a flat list of sections, collects the user's answers and submits them. The
 * form passed in is deep-copied, and the copy's form_response is the single store of answers.
 * PerformRefreshData must run before the other methods that touch answers: it gives every question
 * section an answer object held in response_data and builds the header, summary and button rows.
 * SubmitForm sends a copy of that response. Photo uploads are matched back to question sections by
 * question id through OnPhotoUploadComplete and GetActiveUploadRequests. PrepareCommand,
 * ExecuteCommand and ExecuteShareForm pass their inputs straight to app calls that use the stored
 * faction id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrolio.Native.Caching;
using Talrolio.Native.Services.MediaUploader;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class FormDetailViewModel : BaseDataListViewModel<Talrolio.SDK.Models.FormSection>
    {
        /// <summary>
        /// Target set on the Submit and Update button sections built in PerformRefreshData, so a
        /// tap on either can be recognised by its target.
        /// </summary>
        public const string SUBMIT_TARGET = "_submit";

        public FormDetailViewModel(IFormDetailView view, System.Guid faction_id, Talrolio.SDK.Models.Form form, bool allowEdit, Talrolio.SDK.Models.Requests.ExecuteCommandInput commandInput = null, Talrolio.SDK.Models.Entity shareEntity = null) : base(view, "FormDetailViewModel")
        {
            this.FormDetailView = view;
            this.AllowEdit = allowEdit;
            // Deep copy of form so changes made here do not touch the original
            this.Form = Newtonsoft.Json.JsonConvert.DeserializeObject<Talrolio.SDK.Models.Form>(Newtonsoft.Json.JsonConvert.SerializeObject(form));
            // A response object with an empty answer list is created when none exists, because
            // PerformRefreshData and SubmitForm read form_response without checking it for null.
            if (this.Form.form_response == null)
            {
                this.Form.form_response = new Talrolio.SDK.Models.FormResponse()
                {
                    response_data = new System.Collections.Generic.List<Talrolio.SDK.Models.FormResponseData>()
                };
            }
            this.MediaViewModel = new MediaViewModel(view);
            this.CommandInput = commandInput;
            this.ShareEntity = shareEntity;
            this.faction_id = faction_id;
        }

        public string Text_Title => this.Form.title;
        public string Text_Submitted => this.TalrolioApp.GetLocalizedText(I18NToken.form_success, "Form Successfully Submitted");
        public string Text_ShareSuccess => this.TalrolioApp.GetLocalizedText(I18NToken.share_processed, "Request Sent. Please allow 10 minutes for it to process.");

        public Talrolio.SDK.Models.Requests.ExecuteCommandInput CommandInput { get; set; }
        public Talrolio.SDK.Models.Entity ShareEntity { get; set; }
        public bool AllowEdit { get; set; }
        public System.Guid faction_id { get; set; }

        public IFormDetailView FormDetailView { get; set; }

        public int ImageUploadSize_Width => this.TalrolioApp.AppConfig.ImageUploadSize_Width;
        public int ImageUploadSize_Height => this.TalrolioApp.AppConfig.ImageUploadSize_Height;
        public Talrolio.SDK.Models.Form Form { get; set; }
        public MediaViewModel MediaViewModel { get; set; }
        /// <summary>
        /// Both thresholds are zero: the list is built entirely from the form's sections in one
        /// refresh, and PerformGetMoreData adds nothing.
        /// </summary>
        public override int ScrollThresholdCount => 0;
        public override int ScrollThresholdSize => 0;

        public Task OnPhotoUploadComplete(Talrolio.Native.Services.MediaUploader.UploadRequest request)
        {
            return base.ExecuteMethodAsync(nameof(OnPhotoUploadComplete), async () =>
            {
                // A null Succeeded counts as a failure, so only uploads that are known to have
                // finished are attached.
                if (request.Succeeded ?? false)
                {
                    // Uploads are tied to questions by comparing the question id, as a string,
                    // with the request's ReferenceID. The search runs over Data, so a refresh must
                    // already have filled the list.
                    var section = this.Data.FirstOrDefault(x => x.kind == SDK.Models.FormSectionKind.form_question && x.question != null && x.question.form_question_id.ToString() == request.ReferenceID);
                    if (section != null)
                    {
                        // The uploaded file is registered under the form's own faction id. That
                        // can differ from the faction_id property used by the command and share
                        // calls.
                        var imageResult = await this.TalrolioApp.FormAddPhotoAsync(this.Form.faction_id, request.CallbackArgument as SDK.Models.Responses.UploadedFile);
                        if (imageResult.IsSuccess())
                        {
                            // The answer is taken to be non-null, which PerformRefreshData
                            // guarantees for every question. The asset id is kept, the medium
                            // thumbnail becomes the display value and the raw URL becomes the raw
                            // value.
                            section.question.answer.asset_id = imageResult.item.asset_id;
                            section.question.answer.response_display = imageResult.item.thumb_medium_url;
                            section.question.answer.response_raw = imageResult.item.raw_url;
                            this.FormDetailView.BindPhotoUploads();
                        }
                    }
                }
            });
        }

        public Task<Talrolio.SDK.ActionResult> SubmitForm()
        {
            return base.ExecuteFunction(nameof(this.SubmitForm), () =>
            {

                // When editing is not allowed, a failed result is returned without contacting the
                // server.
                if (!this.AllowEdit)
                {
                    return Task.FromResult(new Talrolio.SDK.ActionResult() { success = false, message = "Edit not allowed" });
                }

                // The response goes through a JSON round trip, so the ids stamped below go only on
                // the copy that is sent. this.Form.form_response is left unchanged.
                var submitFormResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Talrolio.SDK.Models.FormResponse>
                            (Newtonsoft.Json.JsonConvert.SerializeObject(this.Form.form_response));
                submitFormResponse.account_id = this.TalrolioApp.CurrentAccount.account_id;
                submitFormResponse.form_id = this.Form.form_id;
                submitFormResponse.faction_id = this.Form.faction_id;
                // Only Principal and Member attachments get an extra id; any other attachment type
                // is submitted with just the account, form and faction ids.
                switch (this.Form.attachment)
                {
                    case FormAttachmentType.Principal:
                        submitFormResponse.principal_id = this.Form.principal_id;
                        break;
                    case FormAttachmentType.Member:
                        submitFormResponse.member_id = this.Form.member_id;
                        break;
                }
                return this.TalrolioApp.FormSubmitAsync(submitFormResponse);
            });
        }

        public Task<Talrolio.SDK.ItemResult<Talrolio.SDK.Models.Form>> PrepareCommand(System.Guid command_id)
        {
            return base.ExecuteFunctionAsync(nameof(this.PrepareCommand), async () =>
            {
                var _result = await this.TalrolioApp.CommandPrepare(this.faction_id, command_id);
                // The command id is recorded on CommandInput only when preparation succeeds; after
                // a failure the previous id stays.
                if (_result.IsSuccess())
                {
                    this.CommandInput.command_id = command_id;
                }
                return _result;
            });
        }

        public Task<Talrolio.SDK.ActionResult> ExecuteCommand(Talrolio.SDK.Models.Requests.ExecuteCommandInput input)
        {
            return base.ExecuteFunction(nameof(this.ExecuteCommand), () =>
            {
                return this.TalrolioApp.CommandExecute(this.faction_id, input);
            });
        }

        public Task<Talrolio.SDK.ActionResult> ExecuteShareForm(Talrolio.SDK.Models.FormResponseData[] formResponse)
        {
            return base.ExecuteFunction(nameof(this.ExecuteShareForm), () =>
            {
                // Only the first response with a non-empty question id is used. Its question id
                // becomes entity_id and its raw answer becomes cc_list.
                var formQuestionResponse = formResponse.FirstOrDefault(x => x.form_question_id != System.Guid.Empty);
                if (formQuestionResponse != null)
                {

                    var input = new TestShareInput()
                    {
                        faction_id = faction_id,
                        entity_id = formQuestionResponse.form_question_id,
                        cc_list = formQuestionResponse.response_raw
                    };

                    return this.TalrolioApp.StrandsShareTest(faction_id, input); ;
                }

                // When no response has a question id, a default result is returned and no share
                // request is made.
                return Task.FromResult(new ActionResult());
            });
        }

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return base.ExecuteFunction(nameof(this.PerformRefreshData), () => {
                // The list is new, but the section objects are the form's own. Answers and options
                // set on them below therefore stay on this.Form across refreshes.
                var _result = new Talrolio.SDK.ListResult<Talrolio.SDK.Models.FormSection>();
                _result.items = new System.Collections.Generic.List<Talrolio.SDK.Models.FormSection>(this.Form.sections);

                foreach (var section in _result.items)
                {
                    if (section.kind == SDK.Models.FormSectionKind.form_question)
                    {
                        if (section.question.config != null && section.question.config.options != null)
                        {
                            // The "Other" option is added only once. A later refresh finds the
                            // existing ui_other entry and does not add it again. Its label is the
                            // form's other_text, or the localized "Other" when that is empty.
                            if (section.question.config.other)
                            {
                                // If other allowed, but still did not exist, add it in
                                if (!section.question.config.options.Any(x => x.ui_other))
                                {
                                    section.question.config.options.Add(new ValuePair()
                                    {
                                        ui_other = true,
                                        name = string.IsNullOrEmpty(section.question.config.other_text) ? this.TalrolioApp.GetLocalizedText(I18NToken.other, "Other") : section.question.config.other_text
                                    });
                                }
                            }
                        }
                        if (this.Form.form_response != null && this.Form.form_response.response_data != null)
                        {
                            // A saved answer is looked up by question id. This replaces any answer
                            // object left from an earlier refresh.
                            section.question.answer = this.Form.form_response.response_data.FirstOrDefault(x => x.form_question_id == section.question.form_question_id);
                        }

                        // Check if question has prefill response
                        if (section.question.answer == null && section.question.config != null && section.question.config.prefill && section.question.config.prefill_response != null)
                        {
                            // The prefill response object itself becomes the answer and is added
                            // to response_data, so the config and the response share that one
                            // instance.
                            section.question.answer = section.question.config.prefill_response;
                            section.question.answer.form_question_id = section.question.form_question_id;
                            this.Form.form_response.response_data.Add(section.question.answer);
                        }

                        if (section.question.answer != null)
                        {
                            var optionList = section.question.config?.options;
                            if (optionList != null)
                            {
                                // A raw answer can hold several comma-separated choices. For
                                // example, "red,_other:teal" splits into "red" and "_other:teal":
                                // a normal option whose value is "RED" is selected by the
                                // case-insensitive match, and the Other option takes the value
                                // "teal".
                                if (!string.IsNullOrEmpty(section.question.answer.response_raw))
                                {
                                    // Support multiple item selections
                                    var parts = new System.Collections.Generic.List<string>(section.question.answer.response_raw.Split(','));

                                    // Check if "other" used
                                    foreach (var option in optionList)
                                    {
                                        // The Other option is only ever switched on here, by the
                                        // first part that contains "_other:". If no part does, its
                                        // ui_selected is left as it was.
                                        if (option.ui_other)
                                        {
                                            foreach (var part in parts)
                                            {
                                                if (part.Contains("_other:"))
                                                {
                                                    option.ui_selected = true;
                                                    option.value = part.Replace("_other:", "");
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            option.ui_selected = parts.Contains(option.GetValue(), StringComparer.OrdinalIgnoreCase);
                                        }
                                    }
                                }
                            }
                        }

                        // Every question ends with an answer that is also held in response_data,
                        // so edits made in the view go into the response that SubmitForm sends.
                        if (section.question.answer == null)
                        {
                            var formResponseData = new Talrolio.SDK.Models.FormResponseData()
                            {
                                form_question_id = section.question.form_question_id,
                                response_display = "",
                                response_raw = ""
                            };
                            this.Form.form_response.response_data.Add(formResponseData);
                            section.question.answer = formResponseData;
                        }
                    }
                }


                // The summary is inserted first and the title after it, both at index 0. The final
                // order is header, summary text, the form's sections, then any button.
                if (!string.IsNullOrEmpty(this.Form.summary))
                {
                    _result.items.Insert(0, new Talrolio.SDK.Models.FormSection()
                    {
                        kind = Talrolio.SDK.Models.FormSectionKind.text,
                        text = this.Form.summary
                    });
                }

                if (!string.IsNullOrEmpty(this.Form.title))
                {
                    _result.items.Insert(0, new Talrolio.SDK.Models.FormSection()
                    {
                        kind = Talrolio.SDK.Models.FormSectionKind.header,
                        text = this.Form.title
                    });
                }

                // A response that has not been saved yet (empty id) can be edited when AllowEdit
                // is set, and gets a Submit button. A saved response can be edited again, with an
                // Update button, only when the form runs as Live. In every other case the form is
                // read-only and has no button.
                this.Form.ui_editable = false;
                if (this.Form.form_response.form_response_id == System.Guid.Empty)
                {
                    this.Form.ui_editable = this.AllowEdit;

                    _result.items.Add(new Talrolio.SDK.Models.FormSection()
                    {
                        kind = Talrolio.SDK.Models.FormSectionKind.button,
                        text = this.TalrolioApp.GetLocalizedText(I18NToken.submit, "Submit"),
                        target = FormDetailViewModel.SUBMIT_TARGET
                    });
                }
                else if (this.Form.form_response.form_response_id != System.Guid.Empty)
                {
                    if (this.Form.execution == Talrolio.SDK.Models.FormExecutionType.Live)
                    {
                        this.Form.ui_editable = this.AllowEdit;

                        _result.items.Add(new Talrolio.SDK.Models.FormSection()
                        {
                            kind = Talrolio.SDK.Models.FormSectionKind.button,
                            text = this.TalrolioApp.GetLocalizedText(I18NToken.update, "Update"),
                            target = FormDetailViewModel.SUBMIT_TARGET
                        });
                    }
                }

                this.OnDataRetrieved(requestToken, _result);

                return Task.FromResult(true);
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            // There is nothing to page: every section comes from the form in one refresh, so this
            // returns false without fetching.
            return base.ExecuteFunction(nameof(this.PerformRefreshData), () =>
            {
                return Task.FromResult(false);
            });
        }

        public List<UploadRequest> GetActiveUploadRequests(Guid form_question_id)
        {
            // Lists uploads still pending or failed for one question. They are matched by the
            // form's faction id as GroupID and the question id as ReferenceID, and a null
            // Succeeded counts as not succeeded. Without a media uploader the list is empty.
            return base.ExecuteFunction(nameof(GetActiveUploadRequests), () =>
            {
                var mediaUploader = this.Container.MediaUploader();
                if (mediaUploader == null)
                {
                    return new List<UploadRequest>();
                }
                var requests = mediaUploader.GetRequests();
                return requests.Where(x => x.GroupID == this.Form.faction_id.ToString() && x.ReferenceID == form_question_id.ToString() && !(x.Succeeded ?? false))?.ToList();
            });
        }
    }
}
