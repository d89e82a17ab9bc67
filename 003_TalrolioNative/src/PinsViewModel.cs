/*
 * Shows one pin category of a faction as a paged list and lets the user reorder pins. Pages are
 * fetched by skip and page size. Each fetched pin is marked moveable and tagged with a ui_token by
 * kind before the base list stores it, and an empty first page is replaced by a single text row.
 * Reordering gives a pin a new added_utc halfway between the timestamps of the neighbours it
 * should sit between, saves that on the server, and then refreshes the whole list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Caching;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    public class PinsViewModel : BaseDataListViewModel<Pin>
    {
        public const string TOKEN_TEXT = "text";
        public const string TOKEN_BULLETIN = "bulletin";
        public const string TOKEN_FEED = "feed";
        public const string TOKEN_FORM = "form";

        public PinsViewModel(IDataListViewModelView<Pin> view, FactionPublic faction, PinCategory pinCategory) : base(view, "PinsViewModel")
        {
            Faction = faction;
            PinCategory = pinCategory;
            // IsManager is fixed at construction from the current account's manager check for this
            // faction.
            IsManager = Container.TalrolioApp.CurrentAccount.IsFactionManager(Faction.faction_id);
        }

        public string Text_Title { get { return PinCategory.name.ToUpper(); } }

        public string Text_NoPins
        {
            get { return TalrolioApp.GetLocalizedText(I18NToken.NoPinsBody, "It looks like none of the managers have pinned anything yet."); }
        }

        public FactionPublic Faction { get; set; }

        public PinCategory PinCategory { get; set; }

        public bool IsManager { get; set; }

        public override int ScrollThresholdCount
        {
            get { return TalrolioApp.AppConfig.Pins.ScrollThresholdCount; }
        }

        public override int ScrollThresholdSize
        {
            get { return TalrolioApp.AppConfig.Pins.ScrollThresholdSize; }
        }

        #region Lifecycle

        public override void Start()
        {
            ExecuteMethod(nameof(Start), () =>
            {
                base.Start();
            });
        }

        #endregion

        #region Networking

        protected override Task PerformRefreshData(RequestToken requestToken, bool force)
        {
            return ExecuteFunction(nameof(PerformRefreshData), () =>
            {
                // The first page always starts at skip 0 with the configured page size, and its
                // results go through OnPinDataRetrieved.
                return TalrolioApp.PinsGetForCategoryAsync(requestToken, Faction.faction_id, PinCategory.pin_category_id, PinCategory.name_sorted, true, force, 0, TalrolioApp.AppConfig.Pins.PageSize, new FetchedRequestDelegate<ListResult<Pin>>(OnPinDataRetrieved));
            });
        }

        protected override Task PerformGetMoreData(RequestToken requestToken, int skip)
        {
            return ExecuteFunction(nameof(PerformGetMoreData), () =>
            {
                // Next pages use the skip count supplied by the base list, with the same page size
                // and the category's name_sorted setting.
                return TalrolioApp.PinsGetForCategoryAsync(requestToken, Faction.faction_id, PinCategory.pin_category_id, PinCategory.name_sorted, false, false, skip, TalrolioApp.AppConfig.Pins.PageSize, new FetchedRequestDelegate<ListResult<Pin>>(OnMorePinDataRetrieved));
            });
        }

        protected void OnPinDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Pin> data)
        {
            ExecuteMethod("OnActivityDataRetrieved", () =>
            {
                // The pins are changed in place before they reach the base list, and each one is
                // marked moveable.
                foreach (var item in data.items)
                {
                    item.ui_pin_moveable = true;

                    // Later checks overwrite earlier ones, so feed wins over form, which wins over
                    // bulletin.
                    if(item.bulletin != null)
                    {
                        item.ui_token = TOKEN_BULLETIN;
                    }

                    if(item.form != null)
                    {
                        item.ui_token = TOKEN_FORM;
                    }

                    if(item.feeditem != null)
                    {
                        item.ui_token = TOKEN_FEED;
                    }
                }

                OnDataRetrieved(requestToken, live_data, data);
            });
        }

        /// <summary>
        /// Does the same tagging as OnPinDataRetrieved but appends via OnMoreDataRetrieved, so an
        /// empty next page gets no placeholder row.
        /// </summary>
        protected void OnMorePinDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Pin> data)
        {
            ExecuteMethod(nameof(OnMorePinDataRetrieved), () =>
            {
                foreach (Pin item in data.items)
                {
                    item.ui_pin_moveable = true;

                    if (item.bulletin != null)
                    {
                        item.ui_token = TOKEN_BULLETIN;
                    }

                    if (item.form != null)
                    {
                        item.ui_token = TOKEN_FORM;
                    }

                    if (item.feeditem != null)
                    {
                        item.ui_token = TOKEN_FEED;
                    }
                }

                OnMoreDataRetrieved(requestToken, live_data, data);
            });
        }

        protected override void OnDataRetrieved(RequestToken requestToken, bool live_data, ListResult<Pin> data)
        {
            ExecuteMethod(nameof(OnDataRetrieved), () =>
            {
                if(data.items.Count == 0)
                {
                    // The placeholder carries its message in ui_text and TOKEN_TEXT as its kind.
                    data.items.Add(new Pin() { ui_token = TOKEN_TEXT, ui_text = Text_NoPins });
                }

                base.OnDataRetrieved(requestToken, live_data, data);
            });
        }

        #endregion

        #region Actions

        public async Task MovePin(Pin pin, bool moveUp)
        {
                await ExecuteMethodAsync(nameof(MovePin), async () =>
                {
                        // A JSON round trip makes a separate copy, so the new added_utc goes to
                        // the server without touching the shown pin until the move succeeds.
                        var clonedPin = JsonConvert.DeserializeObject<Pin>(JsonConvert.SerializeObject(pin));
                        try
                        {
                                DateTime? previous_datetime = null;
                                DateTime? item_datetime = null;
                                // Position of the pin in the loaded list, or -1 if it is not
                                // there.
                                var index = Data.FindIndex(x => x.pin_id == pin.pin_id);
                                if (moveUp)
                                {
                                        // When moving up, item_datetime comes from the pin
                                        // directly above and previous_datetime from the one above
                                        // that, so the pin lands between them.
                                        if (index == 0)
                                        {
                                                // already at the top, do nothing
                                                return;
                                        }
                                        else
                                        {
                                                // find the pin above this one
                                                index--;

                                                // grab the datetime on the pin above this one
                                                if (index >= 0)
                                                {
                                                        item_datetime = Data[index].added_utc;
                                                }

                                                // find the pin above the previous one
                                                index--;
                                                if (index >= 0)
                                                {
                                                        previous_datetime = Data[index].added_utc;
                                                }
                                        }
                                }
                                else
                                {
                                        // When moving down, previous_datetime comes from the pin
                                        // directly below and item_datetime from the one below
                                        // that.
                                        if (index == Data.Count - 1)
                                        {
                                                // already at the bottom, do nothing
                                                return;
                                        }
                                        else
                                        {
                                                // find the pin below this one
                                                index++;
                                                if (index < Data.Count)
                                                {
                                                        previous_datetime = Data[index].added_utc;
                                                }

                                                // find the pin below the previous one
                                                index++;
                                                if (index < Data.Count)
                                                {
                                                        item_datetime = Data[index].added_utc;
                                                }
                                        }
                                }

                                // Both values stay null only when the pin is missing from Data
                                // while moving up, because index -1 skips both reads. Every other
                                // path reads at least one neighbour.
                                if (!item_datetime.HasValue && !previous_datetime.HasValue)
                                {
                                        // do nothing
                                        return;
                                }

                                // if we only have one, use it to calculate a new value
                                if (!item_datetime.HasValue)
                                {
                                        // With one neighbour missing, a two-hour gap is made up on
                                        // that side. For example, a single neighbour at 10:00 as
                                        // previous gives item 12:00 and a new time of 11:00.
                                        item_datetime = previous_datetime.Value.AddHours(2);
                                }
                                if (!previous_datetime.HasValue)
                                {
                                        // Mirror case: a neighbour at 10:00 as item gives previous
                                        // 08:00 and a new time of 09:00.
                                        previous_datetime = item_datetime.Value.AddHours(-2);
                                }

                                // calculate the middle value between the two
                                var timespan_between = item_datetime.Value - previous_datetime.Value;

                                // Halves the gap in ticks and adds it to previous_datetime, so
                                // 08:00 and 10:00 give 09:00.
                                clonedPin.added_utc = previous_datetime.Value.Add(TimeSpan.FromTicks(timespan_between.Ticks / 2));

                                // save the moved pin
                                var upsertResult = await Container.TalrolioApp.PinMoveAsync(PinCategory.faction_id, clonedPin);
                                // The shown pin is updated and the list reloaded with force only
                                // on success, so the new order comes from fresh data.
                                if (upsertResult.IsSuccess())
                                {
                                        pin.added_utc = clonedPin.added_utc;

                                        DoRefreshData(true);
                                }
                        }
                        catch (Exception ex)
                        {
                                // Any failure is logged and swallowed, leaving the shown pin and
                                // list unchanged.
                                LogError(ex, "DoTogglePin");
                        }
                });
        }
        #endregion
    }
}
