/*
 * One tab of a group's screen: it lists the names of the groups in the faction config entry chosen
 * by the tab's type, and opens that group's detail screen on a tap. The faction, position and type
 * are set only by the three-argument constructor; the parameterless one leaves them unset.
 */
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
            // The int type is cast to GroupType and then used as an index into config.groups, so
            // it must lie within that array's range.
            _type = (TalrolioViewModel.GroupType)type;
        }

        public int Position { get; }

        protected ListView lvData => GetControl<ListView>(Resource.Id.lvData);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return ExecuteFunction(nameof(OnCreateView), () => inflater.Inflate(Resource.Layout.fragment_group_tab, null));
        }

        /// <summary>The groups that the tab's config entry names (Group_1 is the faction's first groups entry).</summary>
        GroupConfigEntry[] Groups => _faction.config.groups[(int)_type].groups;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            ExecuteMethod(nameof(OnViewCreated), () =>
            {
                base.OnViewCreated(view, savedInstanceState);
                lvData.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, Groups.Select(g => g.name).ToList());
                lvData.ItemClick += (sender, e) => ExecuteMethod("lvData_ItemClick", () =>
                {
                    // The position indexes the same Groups array the adapter was built from, so
                    // rows and entries line up.
                    var group = Groups[e.Position];
                    // Only the id and name are filled into the GroupMember passed to the detail
                    // route.
                    this.StartActivity<GroupDetailActivity, GroupDetailActivity.RouteInfo>(GroupDetailActivity.CreateRoute(_faction, new GroupMember { group_id = group.id, group_name = group.name }));
                });
            });
        }
    }
}
