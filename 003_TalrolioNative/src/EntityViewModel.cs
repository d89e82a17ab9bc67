/*
 * Lists a faction's entities of one kind and builds a share form for a single entity. The
 * constructor picks the entity config from the faction config by content type. The first refresh
 * loads EntityKind and only then fetches pages of entities. An empty first page is replaced by one
 * text row holding the kind's create_message. GenerateShareForm builds a form whose single
 * question id is the entity id, and ExecuteShareForm reads that id back to send the share request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;

namespace Talrolio.Native
{
	public class EntityViewModel : BaseDataListViewModel<Entity>
	{
		public const string TOKEN_TEXT = "text";

		public EntityViewModel(IDataListViewModelView<Entity> view, FactionPublic faction, UIContentType contentType) :
			   base(view, "EntityViewModel")
		{
			this.Faction = faction;
			// Content types count from 21: value 21 maps to entities[0] and 22 to entities[1]. A
			// value below 21 or past the end of the list throws.
			int index = (int)contentType - 21;
			this.EntityConfig = this.Faction.config.entities[index];
		}

		public string Text_ShareResults
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Share_Results, "Share Results"); }
		}

		public string Text_ShareSuccess
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Share_Success, "Request Sent. Please allow 10 minutes for it to process."); }
		}

		public string Text_ShareWithFamily
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Share_WithFamily, "Share your test results with a family/friend."); }
		}

		public string Text_ShareNote_Format
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Share_NoteFormat, "Note: '{0}' and your e-mail addresses may be included in the test result and will be visible to anyone you share this with."); }
		}

		public string Text_ShareRecipient
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Share_RecipientEmail, "Recipient e-mail"); }
		}

		public FactionPublic Faction { get; set; }
		public EntityKind EntityKind { get; set; }

		public EntityConfig EntityConfig { get; set; }

		public override int ScrollThresholdCount
		{
			get { return TalrolioApp.AppConfig.Entities.ScrollThresholdCount; }
		}

		public override int ScrollThresholdSize
		{
			get { return TalrolioApp.AppConfig.Entities.ScrollThresholdSize; }
		}

		public int PageSize
		{
			get { return TalrolioApp.AppConfig.Entities.PageSize; }
		}

		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunctionAsync(nameof(PerformRefreshData), async () =>
			{
				// EntityKind is loaded only once. The callback sets it on success, and later
				// refreshes skip the lookup.
				if (this.EntityKind == null)
				{
					Native.Caching.FetchedDelegate<ItemResult<EntityKind>> onEntityRetrieved = delegate (bool fresh, ItemResult<EntityKind> data)
					{
						if (data.IsSuccess())
						{
							this.EntityKind = data.item;
						}
					};

					bool success = await TalrolioApp.EntityKindGetAsync(this.Faction.faction_id, this.EntityConfig.entity_kind_id.Value, onEntityRetrieved);
					// Success is judged by whether the callback set EntityKind. If it did not,
					// this returns a completed false task without fetching entities.
					if (this.EntityKind == null)
					{
						return Task.FromResult(false);
					}
				}

				return TalrolioApp.EntitiesFetchAsync(requestToken, this.Faction.faction_id, this.EntityKind.entity_kind_id, true,
												   force, 0, this.PageSize, "", false,
												   OnEntitiesRetrieved);
			});
		}

		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return ExecuteFunction(nameof(PerformRefreshData), () =>
			{
				// Depends on EntityKind having been set by an earlier refresh.
				return TalrolioApp.EntitiesFetchAsync(requestToken, this.Faction.faction_id, this.EntityKind.entity_kind_id, true,
											false, skip, this.PageSize, "", false,
											OnMoreDataRetrieved);
			});
		}

        protected void OnEntitiesRetrieved(RequestToken requestToken, bool live_data, ListResult<Entity> entityData)
        {
			ExecuteMethod(nameof(OnEntitiesRetrieved), () =>
			{
				ListResult<Entity> data = new ListResult<Entity>();
				// Copying the list keeps the create_message row out of the fetched result's own
				// list.
				data.items = new List<Entity>(entityData.items);
				data.paging = entityData.paging;
				data.stepping = entityData.stepping;

                // A first page of 0 entities with a create_message of "Add one" becomes one row
                // tagged TOKEN_TEXT with text_1 "Add one". Without a message the page stays empty.
                if (data.items.Count == 0 && this.EntityKind != null)
                {
                    if (!String.IsNullOrEmpty(this.EntityKind.create_message))
                        data.items.Add(new Entity { ui_tag = TOKEN_TEXT, text_1 = this.EntityKind.create_message });
                }

                // Calls the base class's two-argument overload, which takes no live flag.
                OnDataRetrieved(requestToken, data);
			});
		}

        public Form GenerateShareForm(Entity entity)
        {
			return ExecuteFunction(nameof(GenerateShareForm), () =>
			{
				List<FormSection> sections = new List<FormSection>();

				sections.Add(new FormSection()
				{
					kind = FormSectionKind.header,
					text = this.Text_ShareResults,
				});

				sections.Add(new FormSection()
				{
					kind = FormSectionKind.text,
					text = this.Text_ShareWithFamily,
				});

				sections.Add(new FormSection
				{
					kind = FormSectionKind.form_question,

					question = new FormQuestion
					{
						form_question_id = entity.entity_id,
						optional = false,
						title = this.Text_ShareRecipient,

                        config = new FormOptionConfig
                        {
                            kind = FormOptionKind.SingleChoice,

                            other = false,
                            optional = false,
                        },
					},
				});

				sections.Add(new FormSection()
				{
					kind = FormSectionKind.text,
					text = String.Format(this.Text_ShareNote_Format, entity.group_tag.Trim()),
				});

				Form form = new Form
				{
					execution = FormExecutionType.Action,

					form_response = new FormResponse()
					{
						form_response_id = Guid.Empty,
                        response_data = new List<FormResponseData>(),
					},

					sections = sections,
				};

				return form;
			});
        }

		public Task<ActionResult> ExecuteShareForm(FormResponseData[] formResponse)
		{
			return ExecuteFunction(nameof(ExecuteShareForm), () =>
			{
				// Takes the first answer with a non-empty question id. Its raw text becomes
				// cc_list, and its question id becomes entity_id.
				var data = formResponse.FirstOrDefault(x => x.form_question_id != Guid.Empty);
				if (data != null)
				{
					TestShareInput input = new TestShareInput
					{
						faction_id = this.Faction.faction_id,
						entity_id = data.form_question_id,
						cc_list = data.response_raw,
					};

					return TalrolioApp.StrandsShareTest(this.Faction.faction_id, input);
				}
				else return Task.FromResult(new ActionResult());
			});
		}
	}
}
