/*
 * Plain data holder describing a push notification: type and argument, localization key and
 * arguments, alert, extra data, target, local time, viewed flag and UI message.
 */
using System;
using Android.OS;
using Talrolio.SDK.Models;

namespace Talrolio.Native.Droid{
	public class PushNotification{
		public DateTime LocalTimeUTC { get; set; }
		public string Type { get; set; }
		public string TypeArgument { get; set; }
		public string LocaleKey { get; set; }
		public string[] LocaleArgs { get; set; }
		public string ExtraData { get; set; }
		public string TargetIdentifier { get; set; }
		public string Alert { get; set; }

		public bool HasViewed { get; set; }
	    public string UIMessage { get; set; }
    }
}
