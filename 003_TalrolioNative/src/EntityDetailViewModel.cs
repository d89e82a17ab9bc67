/*
 * Lists the details of one entity for a faction, page by page, through EntityDetailsFetchAsync,
 * filtered by rating level, group and search text. The constructor builds the rating choices
 * (Orders) from the entity's rating_list or from a fixed set of levels, and the group choices
 * (Groups) from rating_groups. SetSort, SetGroup and DoSearch store SearchRating, SearchGroup and
 * SearchString and then refresh; both fetch paths send those values. Each returned page is
 * reshaped before it reaches the base list: a header row goes in at each group start, and a help
 * row follows it when no search text is set.
 */
using System;
using System.Collections.Generic;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using System.Threading.Tasks;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Caching;

namespace Talrolio.Native
{
	public class EntityDetailViewModel : BaseDataListViewModel<EntityDetail>
	{
		public const string TOKEN_TEXT = "text";

		/// <summary>
		/// These tags mark rows this class adds. Rows already tagged TOKEN_HELP_INFO are removed
		/// from fetched pages before reshaping.
		/// </summary>
		public const string TOKEN_HELP_INFO = "hti";
		public const string TOKEN_HEADER = "header";

		public EntityDetailViewModel(IEntityDetailView view, FactionPublic faction, Entity entity) :
			   base(view, "EntityDetailViewModel")
		{
			this.EntityDetailView = view;
			this.Faction = faction;
			this.Entity = entity;

			// IDPair is modified inside the foreach, so it is a class; setting desc therefore
			// changes the entity's own rating_list objects, which AddRange shares.
			if (Entity?.rating_list?.Length > 0)
			{
				this.Orders = new List<IDPair>();
				this.Orders.AddRange(this.Entity.rating_list);

				foreach (IDPair pair in this.Orders)
					pair.desc = pair.name;
				
				// The "all" choice is put at index 0, so Orders[0] below selects the unfiltered
				// rating in this branch as well.
				this.Orders.Insert(0, new IDPair { id = "all", name = this.Text_FilterAll, desc = this.Text_FilterAll_Short, });
			}
			else
			{
				// build the orders
				this.Orders = new List<IDPair>
				{
					new IDPair { id = "all", name = this.Text_FilterAll, desc = this.Text_FilterAll_Short, },
					new IDPair { id = "1", name = this.Text_FilterLevel1, desc = this.Text_FilterLevel1_Short, },
					new IDPair { id = "2", name = this.Text_FilterLevel2, desc = this.Text_FilterLevel2_Short, },
					new IDPair { id = "3", name = this.Text_FilterLevel3, desc = this.Text_FilterLevel3_Short, },
					new IDPair { id = "5", name = this.Text_FilterDeficiency, desc = this.Text_FilterDeficiency_Short, },
				};
			}

			// Both branches put "all" first. SetSort later parses every other id as an integer, so
			// ids like "1" or "5" must stay numeric.
			this.OrderBy = this.Orders[0];

			// build the Groups
			this.Groups = new List<IDPair>();

			// Without rating_groups, Groups stays empty and GroupFilter stays null.
			if (this.Entity.rating_groups != null && this.Entity.rating_groups.Count > 0)
			{
				this.Groups.Add(new IDPair { id = "all", name = this.Text_GroupAll, desc = this.Text_GroupAll_Short, });

				foreach (string group in this.Entity.rating_groups)
				{
					// The group name itself is the id, so SetGroup sends the name as SearchGroup.
					this.Groups.Add(new IDPair { id = group, name = group, desc = group, });
				}
				this.GroupFilter = this.Groups[0];
			}
		}

		public string Text_GroupAll
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Group_All, "All Groups"); }
		}

		public string Text_GroupAll_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Group_Short_All, "All Groups"); }
		}

		public string Text_FilterAll_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Short_All, "All Levels"); }
		}

		public string Text_FilterLevel1_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Short_Level1, "Level 1"); }
		}

		public string Text_FilterLevel2_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Short_Level2, "Level 2"); }
		}

		public string Text_FilterLevel3_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Short_Level3, "Level 3"); }
		}

		public string Text_FilterLevel4_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Short_Level4, "Level 4"); }
		}

		public string Text_FilterDeficiency_Short
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Short_Deficiency, "Deficiencies"); }
		}

		public string Text_FilterAll
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_All, "All Levels"); }
		}

		public string Text_FilterLevel1
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Level1, "Level 1 Items"); }
		}

		public string Text_FilterLevel2
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Level2, "Level 2 Items"); }
		}

		public string Text_FilterLevel3
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Level3, "Level 3 Items"); }
		}

		public string Text_FilterLevel4
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Level4, "Level 4 Items"); }
		}

		public string Text_FilterDeficiency
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Filter_Deficiency, "Deficiency Items"); }
		}

		public string Text_SearchPlaceholder
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.Search_Prompt, "filter items"); }
		}

		public string Text_ViewDiscussion
		{
			get { return TalrolioApp.GetLocalizedText(I18NToken.ViewDiscussion, "View Discussion"); }
		}

		public IEntityDetailView EntityDetailView { get; set; }
		public FactionPublic Faction { get; set; }

		public Entity Entity { get; set; }
		public List<IDPair> Orders { get; set; }
		public IDPair OrderBy { get; set; }

		public List<IDPair> Groups { get; set; }
		public IDPair GroupFilter { get; set; }

		/// <summary>
		/// A null value in these three search fields means no filter, and both fetch methods pass
		/// them on as they are.
		/// </summary>
		public string SearchString { get; set; }
		public int? SearchRating { get; set; }
		public string SearchGroup { get; set; }

		public override int ScrollThresholdCount
		{
			get { return TalrolioApp.AppConfig.EntityDetails.ScrollThresholdCount; }
		}

		public override int ScrollThresholdSize
		{
			get { return TalrolioApp.AppConfig.EntityDetails.ScrollThresholdSize; }
		}

		public int PageSize
		{
			get { return TalrolioApp.AppConfig.EntityDetails.PageSize; }
		}

		public override void Start()
		{
			ExecuteMethod(nameof(Start), () =>
			{
				base.Start();
				// BindFilters runs after the base start, and again whenever SetSort or SetGroup
				// changes OrderBy or GroupFilter.
				this.EntityDetailView.BindFilters();
            });
		}

		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunction(nameof(PerformRefreshData), () =>
			{
				// The lambda captures includeHelp when the request is made, so a later DoSearch
				// does not change how this response is reshaped.
				bool includeHelp = String.IsNullOrWhiteSpace(SearchString);

				FetchedRequestDelegate<ListResult<EntityDetail>> onFetched = delegate (RequestToken token, bool live, ListResult<EntityDetail> details)
				{
					OnDataRetrieved(token, live, details, includeHelp);
				};

				// A refresh always asks for the first page (skip 0, PageSize rows) and passes
				// force on.
				return TalrolioApp.EntityDetailsFetchAsync(requestToken, this.Faction.faction_id, this.Entity.entity_id,
														this.SearchGroup, this.SearchRating, this.SearchString, true,
														force, 0, this.PageSize,
														onFetched);
			});
		}

		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return ExecuteFunction(nameof(PerformGetMoreData), () =>
			{
				bool includeHelp = String.IsNullOrWhiteSpace(SearchString);

				FetchedRequestDelegate<ListResult<EntityDetail>> onFetched = delegate (RequestToken token, bool live, ListResult<EntityDetail> details)
				{
					OnMoreDataRetrieved(token, live, details, includeHelp);
				};

				// Later pages never force a fetch and start at the skip the base list supplies.
				return TalrolioApp.EntityDetailsFetchAsync(requestToken, this.Faction.faction_id, this.Entity.entity_id,
														this.SearchGroup, this.SearchRating, this.SearchString, true,
														false, skip, this.PageSize,
														onFetched);
			});
		}

        /// <summary>
        /// Rebuilds the page with extra rows. For items A(group_start X, group_help h), B,
        /// C(group_start Y) with includeHelp set, the result is header X, help h, A, B, header Y,
        /// C.
        /// </summary>
        protected void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<EntityDetail> data, bool includeHelp)
        {
			ExecuteMethod(nameof(OnDataRetrieved), () =>
			{
				// Paging and stepping are copied from the fetched page, so they count the fetched
				// items, not the added header and help rows.
				ListResult<EntityDetail> makeData = new ListResult<EntityDetail>();
				makeData.paging = data.paging;
				makeData.stepping = data.stepping;

				makeData.items = new List<EntityDetail>();

				// Runs backwards so that RemoveAt does not shift rows the loop has yet to check.
				for (int i = data.items.Count - 1; i >= 0; --i)
				{
					if (data.items[i].ui_tag == EntityDetailViewModel.TOKEN_HELP_INFO)
						data.items.RemoveAt(i);
				}

				for (int i = 0; i < data.items.Count; ++i)
				{
					// check for start of a group
					if (data.items[i].group_start != null)
					{
						// insert a header
						makeData.items.Add(new EntityDetail
						{
							ui_tag = EntityDetailViewModel.TOKEN_HEADER,

							group_start = data.items[i].group_start,
							rating = data.items[i].rating,
						});

						// With search text set, headers still appear but help rows are left out.
						if (includeHelp)
						{
							// insert help info
							if (data.items[i].group_help != null)
							{
								// The group's help is added as its own row before the first item.
								makeData.items.Add(new EntityDetail
								{
									ui_tag = EntityDetailViewModel.TOKEN_HELP_INFO,
									group_help = data.items[i].group_help,
								});
							}
						}

						// Clearing group_start on the fetched item means that reshaping the same
						// object again would add no second header.
						data.items[i].group_start = null;

						makeData.items.Add(data.items[i]);
					}
					else
					{
						makeData.items.Add(data.items[i]);
					}
				}

				// Passes the reshaped page to the base class's three-argument overload.
				OnDataRetrieved(requestToken, live_data, makeData);
			});
		}

        /// <summary>
        /// Same reshaping as OnDataRetrieved for later pages, but the header carries no rating.
        /// </summary>
        protected void OnMoreDataRetrieved(RequestToken requestToken, bool isLiveData, ListResult<EntityDetail> data, bool includeHelp)
        {
			// Unlike the first page, the header here copies only group_start.
			ExecuteMethod(nameof(OnMoreDataRetrieved), () =>
			{
				ListResult<EntityDetail> makeData = new ListResult<EntityDetail>();
				makeData.paging = data.paging;
				makeData.stepping = data.stepping;

				makeData.items = new List<EntityDetail>();

				for (int i = data.items.Count - 1; i >= 0; --i)
				{
					if (data.items[i].ui_tag == EntityDetailViewModel.TOKEN_HELP_INFO)
						data.items.RemoveAt(i);
				}

				for (int i = 0; i < data.items.Count; ++i)
				{
					// check for start of a group
					if (data.items[i].group_start != null)
					{
						// insert a header
						makeData.items.Add(new EntityDetail
						{
							ui_tag = EntityDetailViewModel.TOKEN_HEADER,
							group_start = data.items[i].group_start,
						});

						if (includeHelp)
						{
							// insert help info
							if (data.items[i].group_help != null)
							{
								makeData.items.Add(new EntityDetail
								{
									ui_tag = EntityDetailViewModel.TOKEN_HELP_INFO,
									group_help = data.items[i].group_help,
								});
							}
						}

						// As on the first page, clearing the marker keeps a later pass from adding
						// the header again.
						data.items[i].group_start = null;

						makeData.items.Add(data.items[i]);
					}
					else
						makeData.items.Add(data.items[i]);
				}

				// load data into the list
				OnMoreDataRetrieved(requestToken, isLiveData, makeData);
			});
        }

		/// <summary>
		/// Picking "all" clears the rating filter. Any other id goes through Int32.Parse, which
		/// throws FormatException on a non-numeric id.
		/// </summary>
		public void SetSort(IDPair sort)
		{
			ExecuteMethod(nameof(SetSort), () =>
			{
				this.OrderBy = sort;

				if (sort.id == "all")
					this.SearchRating = null;
				else
					this.SearchRating = Int32.Parse(sort.id);

				this.EntityDetailView.BindFilters();

				// Old rows are cleared and rebound before the refresh, so rows from the previous
				// filter are not shown while the new fetch runs.
				this.Data = new List<EntityDetail>();
				ReBindData();
				DoRefreshData();
			});
		}

		/// <summary>
		/// As with SetSort, "all" clears the filter; any other id is sent unchanged as the group
		/// name.
		/// </summary>
		public void SetGroup(IDPair group)
		{
			ExecuteMethod(nameof(SetGroup), () =>
			{
				this.GroupFilter = group;

				if (group.id == "all")
					this.SearchGroup = null;
				else
					this.SearchGroup = group.id;

				this.EntityDetailView.BindFilters();

				this.Data = new List<EntityDetail>();
				ReBindData();
				DoRefreshData();
			});
		}

		/// <summary>
		/// Unlike SetSort and SetGroup, this keeps the current rows and does not call BindFilters
		/// before refreshing.
		/// </summary>
		public void DoSearch(string searchString)
		{
			ExecuteMethod(nameof(DoSearch), () =>
			{
				this.SearchString = searchString;
				DoRefreshData();
			});
		}
	}
}
