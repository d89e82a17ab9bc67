/*
 * Implements ISurveyListener by forwarding each callback to a settable delegate property, so
 * callers can attach handlers without subclassing. Each On method runs inside ExecuteMethod and
 * invokes its delegate only when one is set; an unset delegate makes the callback do nothing. The
 * methods are virtual, so a subclass can replace a forward.
 */
namespace Talrolio.Native.Surveys {
    using System;
    using Suzy.SDK.Models;

    public class SurveyListener : BaseClass, ISurveyListener {
        public SurveyListener() : base("SurveyListener") { }

        /// <summary>
        /// Each property holds at most one delegate; assigning it replaces any earlier handler
        /// unless the caller combines delegates themselves.
        /// </summary>
        public Action<MissionSlim> MissionCompleted { get; set; }
        public Action<int> MissionsAvailable { get; set; }
        public Action OfferWallClosed { get; set; }
        public Action OfferWallOpened { get; set; }
        public Action SelfRetrieved { get; set; }
        public Action SelfFactionRetrieved { get; set; }
        public Action<bool> MissionsRefreshing { get; set; }
        public Action MissionsChanged { get; set; }

        public Action OffersChanged { get; set; }
        public Action<int> OffersAvailable { get; set; }

        /// <summary>
        /// The mission passed in goes on to the handler without any change.
        /// </summary>
        public virtual void OnMissionCompleted(MissionSlim mission) {
            ExecuteMethod(nameof(OnMissionCompleted), () => {
                this.MissionCompleted?.Invoke(mission);
            });
        }

        /// <summary>
        /// The count passed in is handed straight to the handler, with no range check.
        /// </summary>
        public virtual void OnMissionsAvailable(int count) {
            ExecuteMethod(nameof(OnMissionsAvailable), () => {
                this.MissionsAvailable?.Invoke(count);
            });
        }

        public virtual void OnOfferWallClosed() {
            ExecuteMethod(nameof(OnOfferWallClosed), () => {
                this.OfferWallClosed?.Invoke();
            });
        }

        public virtual void OnOfferWallOpened() {
            ExecuteMethod(nameof(OnOfferWallOpened), () => {
                this.OfferWallOpened?.Invoke();
            });
        }

        public virtual void OnSelfRetrieved() {
            ExecuteMethod(nameof(OnSelfRetrieved), () => {
                this.SelfRetrieved?.Invoke();
            });
        }

        public virtual void OnSelfFactionRetrieved() {
            ExecuteMethod(nameof(OnSelfFactionRetrieved), () => {
                this.SelfFactionRetrieved?.Invoke();
            });
        }

        /// <summary>
        /// The flag goes through unchanged, so the handler sees true when a refresh starts and
        /// false when it ends, as the caller passes them.
        /// </summary>
        public virtual void OnMissionsRefreshing(bool refreshing) {
            ExecuteMethod(nameof(OnMissionsRefreshing), () => {
                this.MissionsRefreshing?.Invoke(refreshing);
            });
        }
        public virtual void OnMissionsChanged() {
            ExecuteMethod(nameof(OnMissionsChanged), () => {
                this.MissionsChanged?.Invoke();
            });
        }

        /// <summary>
        /// Works the same way as OnMissionsAvailable, but for the offers count.
        /// </summary>
        public virtual void OnOffersAvailable(int count) {
            ExecuteMethod(nameof(OnOffersAvailable), () => {
                this.OffersAvailable?.Invoke(count);
            });
        }

        public virtual void OnOffersChanged() {
            ExecuteMethod(nameof(OnOffersChanged), () => {
                this.OffersChanged?.Invoke();
            });
        }
    }
}
