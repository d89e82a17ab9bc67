using System;
using Android.Runtime;

namespace BetterPickers.RadialTimePickers
{
	public partial class RadialTimePickerDialog
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/interface[@name='RadialTimePickerDialog.OnTimeSetListener']"
		[Register ("com/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog$OnTimeSetListener", "", "BetterPickers.RadialTimePickers.RadialTimePickerDialog/IOnTimeSetListenerInvoker")]
		public interface IOnTimeSetListener : IJavaObject, IDisposable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.zennovia.betterpickers.radialtimepicker']/class[@name='RadialTimePickerDialog']/interface[@name='RadialTimePickerDialog.OnTimeSetListener']/method[@name='onTimeSet' and count(parameter)=3 and parameter[1][@type='com.zennovia.betterpickers.radialtimepicker.RadialTimePickerDialog'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[Register ("onTimeSet", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialTimePickerDialog;II)V", "GetOnTimeSet_Lcom_zennovia_betterpickers_radialtimepicker_RadialTimePickerDialog_IIHandler:BetterPickers.RadialTimePickers.RadialTimePickerDialog/IOnTimeSetListenerInvoker, BetterPickers")]
			void OnTimeSet (global::BetterPickers.RadialTimePickers.RadialTimePickerDialog p0, int p1, int p2);
		}
	}
}
