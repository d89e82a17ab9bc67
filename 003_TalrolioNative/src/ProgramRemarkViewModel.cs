/*
 * Loads, pages and posts the remarks on one program for a list view. Refresh and paging both fetch
 * through TalrolioApp and pass each page to a callback that wraps plain-text items in a single
 * text section, adds placeholder rows tagged by ui_token, orders by stamp_utc and then hands the
 * result to the base class. CreateRemark posts either a top-level remark or a reply, strips the
 * no-data placeholder, adds the saved item to Data and rebinds the view. RecentPreviousIndex is
 * reset to 0 by refresh and create and set to the size of the fetched page by paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Suzy;

using Talrolio;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
	public class ProgramRemarkViewModel : BaseDataListViewModel<ProgramRemark>
	{
		/// <summary>
		/// Placeholder rows carry these in ui_token, with a fixed early stamp_utc so the stamp_utc
		/// ordering puts them ahead of remarks stamped later.
		/// </summary>
		public const string LOAD_PREVIOUS_TOKEN = "load_previous";
		public const string NO_DATA_TOKEN = "no_data";

		public ProgramRemarkViewModel(IDataListViewModelView<ProgramRemark> view, ProgramSimple program, Guid? targetProgramRemarkID) 
			: base(view, "ProgramRemarkViewModel")
		{
			TargetProgramRemarkID = targetProgramRemarkID;
			Program = program;

			// Computed once here; CanDelete reads the stored flag rather than checking again.
			IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Program.faction_id);
		}

        public string Text_ReplyingTo
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.ReplyingToName, "Replying To {0}");
            }
        }

        public string Text_Title
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Remarks, "Remarks").ToUpper();
            }
        }

        public string Text_Send
        {
            get
            {
                return TalrolioApp.GetLocalizedText(I18NToken.Send, "Send");
            }
        }

        public string Text_WriteAComment
		{
			get
			{
				return TalrolioApp.GetLocalizedText(I18NToken.WriteARemark_Active, "Write a Remark..");
			}
        }

		public ProgramSimple Program { get; set; }
		public int RecentPreviousIndex { get; set; }
		public bool IsManager { get; set; }
		public Guid? TargetProgramRemarkID { get; set; }

		public override int ScrollThresholdCount 
		{ 
			get { return TalrolioApp.AppConfig.Comment.ScrollThresholdCount; }
		}

		public override int ScrollThresholdSize 
		{ 
			get { return TalrolioApp.AppConfig.Comment.ScrollThresholdSize; }
		}

		public int PageSize 
		{ 
			get { return TalrolioApp.AppConfig.Comment.PageSize; }
		}

		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunction<Task<bool>>("PerformRefreshData", () =>
			{            
				// A target ID selects the fetch-until-found call; PreProcessData clears the ID, so
				// later refreshes load the plain first page from skip 0.
				if (TargetProgramRemarkID.HasValue)
				{
					return TalrolioApp.ProgramRemarksGetUntilFoundAsync(requestToken, Program.faction_id, Program.program_id, TargetProgramRemarkID.Value, PageSize, PreProcessData);
				}
				else
				{
					return TalrolioApp.ProgramRemarksGetAsync(requestToken, Program.faction_id, Program.program_id, 0, PageSize, PreProcessData);
				}
			});
		}

		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return ExecuteFunction<Task<bool>>("PerformRefreshData", () =>
			{
				return TalrolioApp.ProgramRemarksGetAsync(requestToken, Program.faction_id, Program.program_id, skip, PageSize, PreProcessMoreData);
			});
		}

		/// <summary>
		/// Walks backwards so RemoveAt never shifts an index not yet visited; a null list is
		/// ignored. No-data rows always go, while load-previous rows go only when keepLoadMore is
		/// false, e.g. [load_previous, A, no_data] becomes [load_previous, A] with true and [A]
		/// with false.
		/// </summary>
		protected void CleanData(List<ProgramRemark> data, bool keepLoadMore)
		{
			ExecuteMethod("CleanData", () =>
			{
				if (data != null)
				{
					for (int i = data.Count - 1; i >= 0; i--)
					{
						if (!string.IsNullOrWhiteSpace(data[i].ui_token))
						{
							if (data[i].ui_token == NO_DATA_TOKEN)
							{
								data.RemoveAt(i);
								continue;
							}

							if (!keepLoadMore)
							{
								if (data[i].ui_token == LOAD_PREVIOUS_TOKEN)
								{
									data.RemoveAt(i);
								}
							}
						}
					}
				}
			});
		}

		/// <summary>
		/// Completion callback for refresh; it prepares the page and then forwards it through
		/// OnDataRetrieved.
		/// </summary>
		protected void PreProcessData(RequestToken requestToken, ListResult<ProgramRemark> data)
		{
			ExecuteMethod("PreProcessData", () =>
			{
				if (data != null &&
					data.items != null)
				{
					foreach (var item in data.items)
					{
						if (!item.is_markdown)
						{
							item.sections = new List<MarkdownSection> 
							{
								{
									new MarkdownSection
									{
										kind = MarkdownSectionKind.text,
										text = item.text
									}
								}
							};
						}

						if (item.replies != null &&
							item.replies.items != null)
						{
							foreach (var reply in item.replies.items)
							{
								if (!reply.is_markdown)
								{
									reply.sections = new List<MarkdownSection> 
									{
										{
											new MarkdownSection
											{
												kind = MarkdownSectionKind.text,
												text = reply.text
											}
										}
									};
								}
							}
						}
					}

					TargetProgramRemarkID = null;

					// An empty page gets one no-data row so the view has an item to show.
					if (data.items.Count == 0)
					{
						data.items.Add(new ProgramRemark { ui_token = NO_DATA_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
					}

					// When stepping reports more items, a load-previous row is added; the ordering
					// below then places it by its stamp_utc.
					if (data.stepping != null &&
						data.stepping.more)
					{
						data.items.Insert(0, new ProgramRemark { ui_token = LOAD_PREVIOUS_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
					}

					data.items = data.items.OrderBy(x => x.stamp_utc).ToList();
				}

				// Runs even when data or its items are null, so the base class still hears about
				// the finished request.
				RecentPreviousIndex = 0;
				OnDataRetrieved(requestToken, data);
			});
		}

		/// <summary>
		/// Completion callback for paging; it merges nothing into the old list but swaps lists, as
		/// traced below.
		/// </summary>
		protected void PreProcessMoreData(RequestToken requestToken, ListResult<ProgramRemark> data)
		{
			ExecuteMethod("PreProcessMoreData", () =>
			{
				// Clears placeholders from both the new page and the held list so only the
				// load-previous row added below survives.
				CleanData(data.items, false);
				CleanData(Data, false);

				foreach (var item in data.items)
				{
					if (!item.is_markdown)
					{
						item.sections = new List<MarkdownSection> 
						{
							{
								new MarkdownSection
								{
									kind = MarkdownSectionKind.text,
									text = item.text
								}
							}
						};
					}

					if (item.replies != null &&
						item.replies.items != null)
					{
						foreach (var reply in item.replies.items)
						{
							if (!reply.is_markdown)
							{
								reply.sections = new List<MarkdownSection> 
								{
									{
										new MarkdownSection
										{
											kind = MarkdownSectionKind.text,
											text = reply.text
										}
									}
								};
							}
						}
					}
				}

				if (data.stepping != null &&
					data.stepping.more)
				{
					data.items.Insert(0, new ProgramRemark { ui_token = LOAD_PREVIOUS_TOKEN, stamp_utc = new DateTime(2000, 1, 1) });
				}

				// Counts the new page including any load-previous row, e.g. 20 remarks plus the
				// placeholder gives 21.
				RecentPreviousIndex = data.items.Count;

				// After the swap Data holds only the newly fetched page, sorted by stamp_utc,
				// while the result passed on carries the previously held items.
				var tempData = data.items;
				data.items = this.Data;
				Data = tempData;

				Data = Data.OrderBy(x => x.stamp_utc).ToList();

				OnMoreDataRetrieved(requestToken, data);
			});
		}

		public bool CanDelete(ProgramRemark remark)
		{
			return ExecuteFunction<bool>("CanDelete", () =>
			{
				// Managers may delete any remark; others only their own, matched by account_id.
				return IsManager || remark.account_id == TalrolioApp.CurrentAccount.account_id;
			});
		}

		public bool CanDelete(ProgramRemarkReply remark)
		{
			return ExecuteFunction<bool>("CanDelete", () =>
			{
				return IsManager || remark.account_id == TalrolioApp.CurrentAccount.account_id;
			});
		}

		public Task<ActionResult> CreateRemark(string text, ProgramRemark program_remark = null)
		{
			return ExecuteFunctionAsync<ActionResult>("CreateRemark", async () =>
			{ 
				// A parent remark makes this a reply, which is attached to that remark's replies
				// rather than added to Data.
				if (program_remark != null)
				{
					var newReply = new ProgramRemarkReply
					{
						program_remark_reply_id = Guid.NewGuid(),
						program_remark_id = program_remark.program_remark_id,
						account_id = TalrolioApp.CurrentAccount.account_id,
						faction_id = Program.faction_id,
						stamp_utc = DateTime.UtcNow,
						payload = text,
						is_markdown = true
					};

					var result = await TalrolioApp.ProgramRemarkReplyCreateAsync(Program.faction_id, newReply);
					if (result.IsSuccess())
					{
						// The current account is serialized and deserialized into AccountSimple,
						// so fields are carried over by matching JSON names.
						result.item.account = JsonConvert.DeserializeObject<AccountSimple>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));

						// Passing true keeps the load-previous row but drops the no-data row now
						// that content exists.
						CleanData(Data, true);
						
						if (program_remark.replies == null)
						{
							program_remark.replies = new ListResult<ProgramRemarkReply>();
						}

						program_remark.replies.items.Add(result.item);

						RecentPreviousIndex = 0;

						// Rebinding with Data shows the new reply, since the parent remark object
						// is shared with that list.
						View.BindData(true, Data);
					}

					return result;
				}
				else
				{
					var newRemark = new ProgramRemark
					{
						program_remark_id = Guid.NewGuid(),
						program_id = Program.program_id,
						account_id = TalrolioApp.CurrentAccount.account_id,
						stamp_utc = DateTime.UtcNow,
						payload = text,
						is_markdown = true
					};

					var result = await TalrolioApp.ProgramRemarkCreateAsync(Program.faction_id, newRemark);
					if (result.IsSuccess())
					{
						result.item.account = JsonConvert.DeserializeObject<AccountAuthor>(JsonConvert.SerializeObject(TalrolioApp.CurrentAccount));

						CleanData(Data, true);
						// Appended at the end without re-sorting, unlike the fetch paths.
						Data.Add(result.item);

						RecentPreviousIndex = 0;

						View.BindData(true, Data);
					}

					return result;
				}
			});
		}
	}
}
