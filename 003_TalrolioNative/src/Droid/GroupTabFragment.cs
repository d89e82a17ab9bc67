using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.SDK.Models.Responses;
using Intent = Android.Content.Intent;

namespace Talrolio.Native.Droid
{
    public class GroupTabFragment : BaseFragment
    {
        readonly FactionPublic _faction;
        readonly TalrolioViewModel.GroupType _type;

        public GroupTabFragment() : base(nameof(GroupTabFragment)) { }

        public GroupTabFragment(FactionPublic faction, int position, int type) : base(nameof(GroupTabFragment))
        {
            _faction = faction;
            Position = position;
            _type = (TalrolioViewModel.GroupType)type;
        }

        public int Position { get; }

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () => inflater.Inflate(Resource.Layout.fragment_group_tab, null));
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                LoadGroups(false);
            });
        }

        void Show(IEnumerable<string> names) => Activity?.RunOnUiThread(() => lvData.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, names.ToList()));

        void LoadGroups(bool force)
        {
            ExecuteMethodAsync(nameof(LoadGroups), async () =>
            {
                var joined = new List<GroupMember>();
                await TalrolioApp.GroupsCurrentFetchAsync(RequestToken.Empty, _faction.faction_id, true, force, 0, 500, (token, fresh, data) => joined = data?.items ?? joined);
                if (_type == TalrolioViewModel.GroupType.Joined)
                {
                    Show(joined.Select(g => g.group_name));
                    return;
                }
                var available = new List<Group>();
                await TalrolioApp.GroupsAvailableFetchAsync(RequestToken.Empty, _faction.faction_id, true, force, 0, 500, (token, fresh, data) => available = data?.items ?? available);
                var joinedIds = new HashSet<Guid>(joined.Select(g => g.group_id));
                Show(available.Where(g => _type == TalrolioViewModel.GroupType.Directory || !joinedIds.Contains(g.group_id)).Select(g => g.name));
            });
        }
    }
}
