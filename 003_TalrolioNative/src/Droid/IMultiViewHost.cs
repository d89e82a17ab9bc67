/*
 * Host contract that shows fragments with an optional tag or returns to main. It exposes visible
 * fragments keyed by int and raises LayoutZoneChanged events.
 */
using System;
using Talrolio.SDK.Models;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Talrolio.Native.Droid
{

    public interface IMultiViewHost
    {
        bool Show(BaseFragment fragment, string tag = "");
        void ShowMain();
        Dictionary<int, BaseFragment> VisibleFragments { get; }
        event EventHandler<LayoutZoneChangedArgs> LayoutZoneChanged;
    }
}
