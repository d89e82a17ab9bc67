/*
 * Exposes a Java page-indicator contract to .NET, and the contract is itself a ViewPager
 * page-change listener. Each Register attribute pairs a member with its Java method name and JNI
 * signature, and names the IPageIndicatorInvoker handler that routes calls across JNI.
 */
using Android.Runtime;
using AndroidX.ViewPager.Widget;

namespace BetterPickers.Widgets
{
	/// <summary>
	/// The third argument names the invoker type used to wrap a Java object implementing this
	/// interface when it reaches .NET.
	/// </summary>
	[Register("com/zennovia/betterpickers/widget/PageIndicator", "", "BetterPickers.Widgets.IPageIndicatorInvoker")]
	public interface IPageIndicator : global::AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener
	{

		[Register ("notifyDataSetChanged", "()V", "GetNotifyDataSetChangedHandler:BetterPickers.Widgets.IPageIndicatorInvoker, BetterPickers")]
		void NotifyDataSetChanged ();

		/// <summary>
		/// "(I)V" means one Java int argument and a void return, matching int p0.
		/// </summary>
		[Register ("setCurrentItem", "(I)V", "GetSetCurrentItem_IHandler:BetterPickers.Widgets.IPageIndicatorInvoker, BetterPickers")]
		void SetCurrentItem (int p0);

		[Register ("setOnPageChangeListener", "(Landroidx/viewpager/widget/ViewPager$OnPageChangeListener;)V", "GetSetOnPageChangeListener_Landroid_support_v4_view_ViewPager_OnPageChangeListener_Handler:BetterPickers.Widgets.IPageIndicatorInvoker, BetterPickers")]
		void SetOnPageChangeListener (global::AndroidX.ViewPager.Widget.ViewPager.IOnPageChangeListener p0);

		[Register ("setViewPager", "(Landroidx/viewpager/widget/ViewPager;)V", "GetSetViewPager_Landroid_support_v4_view_ViewPager_Handler:BetterPickers.Widgets.IPageIndicatorInvoker, BetterPickers")]
		void SetViewPager (global::AndroidX.ViewPager.Widget.ViewPager p0);

		/// <summary>
		/// This overload's signature adds a trailing "I", so it differs from the previous
		/// setViewPager binding only by the int p1.
		/// </summary>
		[Register ("setViewPager", "(Landroidx/viewpager/widget/ViewPager;I)V", "GetSetViewPager_Landroid_support_v4_view_ViewPager_IHandler:BetterPickers.Widgets.IPageIndicatorInvoker, BetterPickers")]
		void SetViewPager (global::AndroidX.ViewPager.Widget.ViewPager p0, int p1);

	}
}
