/*
 * A fragment with no behaviour of its own; it only passes its tracking name to the base.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Animation;
using Android.Views;
using Android.Widget;

using Talrolio.SDK;
using Talrolio.Native.Droid;

namespace Talrolio.Native.Droid
{
	public class EmptyFragment:BaseFragment
	{
		public EmptyFragment ():base("EmptyFragment")
		{

		}
	}
}
