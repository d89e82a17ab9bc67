/*
 * Loads map data for one faction's map screen and tells the view to rebind when it arrives. The
 * map config is picked at construction from the faction's list by content type, and Start launches
 * the fetch without awaiting it. EnsureMapData passes a callback that stores each result found in
 * MapInfo and calls BindMapData, then returns whatever MapInfo holds when the fetch finishes.
 */
using Talrolio.Native.Caching;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using System.Threading.Tasks;

namespace Talrolio.Native.ViewModel
{
    public class MapsViewModel : BaseViewModel
    {
        public MapsViewModel(IMapViewModelView view, FactionPublic faction, UIContentType contentType) : base(view, nameof(MapsViewModel))
        {
            this.Faction = faction;
            this.MapView = view;
            // The index is the content type's integer value minus 41, so value 41 selects the
            // first entry. A value below 41, or one past the list's end, throws here.
            this.MapConfig = this.Faction.config.mapconfigs[(int)contentType - 41];
        }
        #region Properties
        public IMapViewModelView MapView { get; set; }
        public FactionPublic Faction { get; set; }
        public MapConfig MapConfig { get; protected set; }
        public MapInfo MapInfo { get; set; }
        #endregion



        #region Methods

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
                EnsureMapData();
            });
        }

        public Task<MapInfo> EnsureMapData(bool force = false)
        {
            return this.ExecuteFunctionAsync<MapInfo>(nameof(EnsureMapData), async () =>
            {
                FetchedDelegate<ItemResult<MapInfo>> onComplete = new FetchedDelegate<ItemResult<MapInfo>>((isFreshData, foundData) =>
                {
                    if (foundData != null)
                    {
                        this.MapInfo = foundData.item;
                        this.MapView.BindMapData();
                    }
                });
                // A null result in the callback leaves MapInfo and the view unchanged; force is
                // passed straight through to the fetch.
                await this.TalrolioApp.MapDataFetchAsync(this.Faction.faction_id, "mapbox", true, force, onComplete);
                return this.MapInfo;
            });
        }

        #endregion

    }
}
