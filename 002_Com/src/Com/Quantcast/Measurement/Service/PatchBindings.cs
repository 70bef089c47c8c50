using System;
using Android.Runtime;
using Java.Interop;

// Metadata.xml XPath class reference: path="/api/package[@name='com.quantcast.measurement.service']/class[@name='QuantcastClient']"
namespace Com.Quantcast.Measurement.Service
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quantcast.measurement.service']/interface[@name='IQCNotificationListener']"
	internal interface IQCNotificationListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quantcast.measurement.service']/interface[@name='IQCNotificationListener']/method[@name='NotificationCallback' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		void NotificationCallback (string notificationName, Java.Lang.Object o);

	}
}
