using System;
using Android.Runtime;

namespace BetterPickers.RadialTimePickers
{
	public partial class RadialTimePickerDialog
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/interface[@name='RadialTimePickerDialog.OnDialogDismissListener']"
		[Register ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnDialogDismissListener", "", "BetterPickers.RadialTimePickers.RadialTimePickerDialog/IOnDialogDismissListenerInvoker")]
		public interface IOnDialogDismissListener : IJavaObject, IDisposable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/interface[@name='RadialTimePickerDialog.OnDialogDismissListener']/method[@name='onDialogDismiss' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface']]"
			[Register ("onDialogDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDialogDismiss_Landroid_content_DialogInterface_Handler:BetterPickers.RadialTimePickers.RadialTimePickerDialog/IOnDialogDismissListenerInvoker, BetterPickers")]
			void OnDialogDismiss (global::Android.Content.IDialogInterface p0);
		}
	}
}
