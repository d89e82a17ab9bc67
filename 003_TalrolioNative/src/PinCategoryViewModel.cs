/*
 * Lists a faction's pin categories from a single request, with no further pages. A result with no
 * categories becomes one TOKEN_TEXT row carrying the "nothing pinned" message before it reaches
 * the base.
 */
namespace Talrolio.Native
{
	using System.Collections.Generic;
	using System.Threading.Tasks;

	using Talrolio.SDK;
	using Talrolio.SDK.Models;
	using Talrolio.SDK.Models.Responses;

	public class PinCategoryViewModel : BaseDataListViewModel<PinCategory>
	{
		#region Model Note: Used in Android to determine what to show in ListView
		/// <summary>
		/// Marks the placeholder row that carries Text_NoPins in ui_text instead of a real
		/// category.
		/// </summary>
		public const string TOKEN_TEXT = "text";
		#endregion
		public PinCategoryViewModel(IDataListViewModelView<PinCategory> view, FactionPublic faction) : base(view, $"{nameof(PinCategoryViewModel)}")
		{
			Faction = faction;
			IsManager = TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);
		}
		#region "ViewModel State"
		public string Text_NoPins { get { return TalrolioApp.GetLocalizedText(I18NToken.PINS_RAFT_EMPTY, "It looks like none of the managers have pinned anything yet."); } }
		public FactionPublic Faction { get; set; }
		public bool IsManager { get; set; }
		public override int ScrollThresholdCount
		{
			get
			{
				return TalrolioApp.AppConfig.PinCategories.ScrollThresholdCount;
			}
		}
		public override int ScrollThresholdSize
		{
			get
			{
				return TalrolioApp.AppConfig.PinCategories.ScrollThresholdSize;
			}
		}
		#endregion
		public override void Start()
		{
			ExecuteMethod(nameof(Start), () =>
			{
				base.Start();
			});
		}
		protected override Task PerformRefreshData(RequestToken requestToken, bool force)
		{
			return ExecuteFunction(nameof(PerformRefreshData), () =>
			{
				return TalrolioApp.PinCategoryGetForFactionAsync(requestToken, Faction.faction_id, true, force,
					OnDataRetrieved);
			});
		}
		/// <summary>
		/// Returns a completed task holding false and makes no request, so scrolling never loads
		/// more.
		/// </summary>
		protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
		{
			return Task.FromResult(false);
		}
		protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<PinCategory> data)
		{
			ExecuteMethod(nameof(OnDataRetrieved), () =>
			{
				ListResult<PinCategory> data_item = new ListResult<PinCategory>();
				data_item.paging = data.paging;
				data_item.stepping = data.stepping;
				// The items are copied into a new list, so adding the placeholder leaves the list
				// in the SDK result unchanged.
				data_item.items = new List<PinCategory>(data.items);
				if (data_item.items.Count == 0)
				{
					data_item.items.Add(new PinCategory
					{
						ui_token = TOKEN_TEXT,
						ui_text = Text_NoPins
					});
				}

				// Send data to the view
				base.OnDataRetrieved(requestToken, live_data, data_item);
			});
		}
	}
}
