using Suzy.SDK.Models;

namespace Talrolio.Native.Surveys
{
    /// <summary>
    /// Callbacks from the survey layer to the hosting activity. OnOfferWallOpened and
    /// OnOfferWallClosed come as a pair: initiators disabled on open are restored on close unless
    /// something else disabled them. The count arguments give how many missions or offers to
    /// announce. OnMissionsRefreshing carries true when a refresh starts and false when it ends.
    /// </summary>
    public interface ISurveyListener
    {
        /// <summary>
        /// self is not null when this fires
        /// </summary>
        void OnSelfRetrieved();
        /// <summary>
        /// members is not null when this fires
        /// </summary>
        void OnSelfFactionRetrieved();
        /// <summary>
        /// Activity should show an unobtrusive notification of new opportunities.
        /// </summary>
        void OnMissionsAvailable(int count);
        /// <summary>
        /// Activity should show modal to reward user and launch URI
        /// </summary>
        void OnMissionCompleted(MissionSlim mission);
        /// <summary>
        /// Activity should inactivate background initiatiors (e.g. clicking the header counter for missions).
        /// </summary>
        void OnOfferWallOpened();
        /// <summary>
        /// Activity should reactivate background initiators (unless anything else has been disabled).
        /// </summary>
        void OnOfferWallClosed();
        /// <summary>
        /// Activity should indicate to the user that we're asynchronously refreshing missions.
        /// </summary>
        void OnMissionsRefreshing(bool refreshing);
        /// <summary>
        /// Activity should update any mission lists and any badges.
        /// </summary>
        void OnMissionsChanged();
        /// <summary>
        /// Activity should show an unobtrusive notification of new offers.
        /// </summary>
        void OnOffersAvailable(int count);
        /// <summary>
        /// Activity should update any offer lists and any badges.
        /// </summary>
        void OnOffersChanged();
    }
}
