/*
 * Shows a fragment whose layout resource ID travels in its arguments Bundle, with an optional
 * callback once the view exists. CreateForLayout stores the ID under "layoutResID", OnCreate
 * copies it into _layoutID, and OnCreateView inflates that layout. WhenViewCreated returns the
 * fragment so registration can chain onto creation.
 */
using System;
using Android.OS;
using Android.Views;

namespace Talrolio.Native.Droid
{
    public class VisualFragment : BaseFragment
    {
        private int _layoutID;
        public static VisualFragment CreateForLayout (int layoutResID, string trackPrefix)
        {
            VisualFragment fragment = new VisualFragment(trackPrefix);
            Bundle args = new Bundle();
            args.PutInt("layoutResID", layoutResID);
            fragment.Arguments = args;
            return fragment;
        }

		[Obsolete ("Use Static CreateForLayout", false)]
        public VisualFragment() : base ("VisualFragment") {}

        [Obsolete ("Use Static CreateForLayout", false)]
        public VisualFragment(string trackPrefix) : base (trackPrefix) { }

        public Action<VisualFragment, View, Bundle>  OnViewCreatedCallBack { get; set; }

        public VisualFragment WhenViewCreated(Action<VisualFragment, View, Bundle> action)
        {
            return base.ExecuteFunction("WhenViewCreated", ()=> {
                OnViewCreatedCallBack = action;
                return this;
            });
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
			base.OnCreate (savedInstanceState);
			// This needs Arguments to be set, as CreateForLayout does, and must run before
			// OnCreateView reads _layoutID.
			_layoutID = Arguments.GetInt ("layoutResID");
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			CoreUtility.ExecuteMethod ("OnViewCreated", () => {
                base.OnViewCreated (view, savedInstanceState);
                // The callback runs after the base handling and is skipped when none was
                // registered.
                OnViewCreatedCallBack?.Invoke(this, view, savedInstanceState);
			});
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return CoreUtility.ExecuteFunction("VisualFragment.OnCreateView", () => {
				// Passing false leaves attaching the view to container to the fragment system.
				var view = inflater.Inflate (_layoutID, container, false);
				return view;
			});
		}
	}
}
