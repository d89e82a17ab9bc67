/*
 * Base for Android dialogs tied to an Activity: a subclass inflates a layout into View, then
 * reaches its child views through GetControl. GetControl caches each lookup by resource id until
 * ClearControlReferences empties the cache. It also runs work on the Activity's UI thread and
 * hides the soft keyboard.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace Talrolio.Native.Droid
{
	public class BaseDialog:BaseClass
	{
		/// <summary>
		/// Views cached by resource id. Entries belong to the current View, so the cache must be
		/// cleared when View is replaced, or lookups return views from the old layout.
		/// </summary>
		protected Dictionary<int, View> _controls=new Dictionary<int, View>();

		public BaseDialog(String trackPrefix, Activity activity):base(trackPrefix)
		{
			Activity=activity;
		}

		public View View
		{
			get;
			set;
		}

		public Activity Activity
		{
			get;
			set;
		}

		public virtual void ExecuteMethodOnMainThread(String name, Action method)
		{
			Activity.RunOnUiThread(() =>
			{
				ExecuteMethod(name, method);
			});
		}

		/// <summary>
		/// A null cached entry counts as a miss, so a failed FindViewById is retried on the next
		/// call.
		/// </summary>
		protected T GetControl<T>(int resourceId) where T:View
		{
			if (_controls.ContainsKey(resourceId) && _controls[resourceId]!=null)
				return _controls[resourceId] as T;

			var control=View.FindViewById<T>(resourceId);
			_controls[resourceId]=control;
			return control;
		}

		protected void ClearControlReferences()
		{
			_controls.Clear();
		}

		/// <summary>
		/// Hides only when the input manager is accepting text and some view has focus, because the
		/// window token comes from the focused view.
		/// </summary>
		public void HideKeyboard()
		{
			ExecuteMethod("HideKeyboard", () =>
			{
				if (Activity!=null)
				{
					var inputManager=(InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
					if (inputManager.IsAcceptingText && Activity.CurrentFocus!=null)
						inputManager.HideSoftInputFromWindow(Activity.CurrentFocus.WindowToken, HideSoftInputFlags.None);
				}
			});
		}
	}
}
