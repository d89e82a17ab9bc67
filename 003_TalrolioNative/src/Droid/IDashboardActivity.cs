/*
 * Dashboard activity contract that adds menu control, header titles, faction navigation,
 * notification sync and fab sync to INavigateUI. IDashboardChild instances add and remove their
 * icon views, and CurrentFactionID may be null.
 */
using System;
using Android.Views;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid
{
    public interface IDashboardActivity : INavigateUI
    {
        void RefreshSideMenu();
        void CloseMenus();
        void CloseMenuRightOnResume();

        Guid? CurrentFactionID { get; }


        void SetHeaderTitle(Guid? faction_id, string title, string avatarUrl);
        void SetMiniHeaderTitle(string icon, string title);

        void NavigateToFaction(Guid faction_id);
        void NavigateToJoin();

        void AddIcon(IDashboardChild child, Android.Views.View view);
        void RemoveIcon(IDashboardChild child);
        void SyncNotifications(bool fromBackground);

        void SyncFab();
    }
}
