/*
 * Lets C# code call static methods of a Java class, and create instances of it, through JNI. Each
 * wrapper looks up its JNI method ID the first time it runs and keeps it in a static field, then
 * calls through class_ref, which finds and caches the Java class handle. ActivityStart turns its
 * string and array arguments into local JNI references before the call and frees them in a finally
 * block. None of the shown methods has to be called before another.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Quantcast.Measurement.Service
{
	[Register ("com/quantcast/measurement/service/QuantcastClient", DoNotGenerateAcw=true)]
	public class QuantcastClient : Java.Lang.Object
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass through class_ref and kept for later calls, so the class is
		/// searched for only while this is still zero.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each ID field starts at zero, meaning "not yet looked up"; a wrapper fills its own field
		/// on first use and reuses it after that.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_isUsingSecureConnections;
		static IntPtr id_setUsingSecureConnections_Z;
		static IntPtr id_activityStart_Landroid_content_Context_;
		static IntPtr id_activityStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;
		static IntPtr id_activityStart_Landroid_content_Context_arrayLjava_lang_String_;
		static IntPtr id_activityStop;
		static IntPtr id_activityStop_arrayLjava_lang_String_;
		static IntPtr id_enableLogging_Z;
		static IntPtr id_isOptedOut_Landroid_content_Context_;
		static IntPtr id_logEvent_Ljava_lang_String_;
		static IntPtr id_logEvent_Ljava_lang_String_arrayLjava_lang_String_;
		static IntPtr id_newDeduplicatedWebView_Landroid_content_Context_;
		static IntPtr id_recordUserIdentifier_Ljava_lang_String_;
		static IntPtr id_recordUserIdentifier_Ljava_lang_String_arrayLjava_lang_String_;
		static IntPtr id_setAppLabels_arrayLjava_lang_String_;
		static IntPtr id_setOptOut_Landroid_content_Context_Z;
		static IntPtr id_setUploadEventCount_I;
		static IntPtr id_showAboutQuantcastScreen_Landroid_app_Activity_;
		static IntPtr id_showQuantcastPrivacyPolicy_Landroid_app_Activity_;
		static IntPtr id_startQuantcast_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_;

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
		/// ownership of javaReference.
		/// </summary>
		protected QuantcastClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public QuantcastClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle after the base call means a Java object is already attached, so
			// nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own type and the "()V" signature, not
				// through the cached constructor ID, so the Java object matches the subclass
				// rather than QuantcastClient.
				if (GetType () != typeof (QuantcastClient)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
					// Creation has two steps: StartCreateInstance allocates the object and returns
					// a local reference, which SetHandle takes over; FinishCreateInstance then
					// runs the constructor on Handle.
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		/// <summary>
		/// Every static call depends on this lookup; FindClass stores the result in
		/// java_class_handle, so only the first access has to search.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/quantcast/measurement/service/QuantcastClient", ref java_class_handle);
			}
		}

		/// <summary>
		/// These overrides return this class's Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (QuantcastClient); }
		}

		public static bool UsingSecureConnections {
			[Register ("isUsingSecureConnections", "()Z", "GetIsUsingSecureConnectionsHandler")]
			get {
				// On the first read the ID is zero and gets looked up; later reads skip straight
				// to the call.
				if (id_isUsingSecureConnections == IntPtr.Zero)
					id_isUsingSecureConnections = JNIEnv.GetStaticMethodID (class_ref, "isUsingSecureConnections", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod (class_ref, id_isUsingSecureConnections);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quantcast.measurement.service']/class[@name='QuantcastClient']/method[@name='setUsingSecureConnections' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register("setUsingSecureConnections", "(Z)V", "GetSetUsingSecureConnections_ZHandler")]
		public static void SetUsingSecureConnections (bool useSecureConnections)
		{
			if (id_setUsingSecureConnections_Z == IntPtr.Zero)
				id_setUsingSecureConnections_Z = JNIEnv.GetStaticMethodID (class_ref, "setUsingSecureConnections", "(Z)V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_setUsingSecureConnections_Z, new JValue (useSecureConnections));
			} finally {
			}
		}

		[Register ("activityStop", "()V", "")]
		public static void ActivityStop ()
		{
			if (id_activityStop == IntPtr.Zero)
				id_activityStop = JNIEnv.GetStaticMethodID (class_ref, "activityStop", "()V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_activityStop);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quantcast.measurement.service']/class[@name='QuantcastClient']/method[@name='activityStart' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String[]']]"
		[Register ("activityStart", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)V", "")]
		public static void ActivityStart (Context context, string apiKey, string userId, string[] labels)
		{
			if (id_activityStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_activityStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "activityStart", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)V");
			// Each argument becomes a JNI local reference here, before the try block, so the
			// finally block can free all of them.
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_labels = JNIEnv.NewArray (labels);
			try {
				// The order must match the signature: Context, apiKey, userId and labels go to
				// slots 0 to 3.
				JValue[] __args = new JValue [4];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_apiKey);
				__args [2] = new JValue (native_userId);
				__args [3] = new JValue (native_labels);
				JNIEnv.CallStaticVoidMethod (class_ref, id_activityStart_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_, __args);
			} finally {
				// Freeing in finally releases the local references even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_userId);
				// The array reference is freed only when labels was non-null.
				if (labels != null)
					JNIEnv.DeleteLocalRef (native_labels);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quantcast.measurement.service']/class[@name='QuantcastClient']/method[@name='showAboutQuantcastScreen' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("showAboutQuantcastScreen", "(Landroid/app/Activity;)V", "")]
		public static void ShowAboutQuantcastScreen (Activity activity)
		{
			if (id_showAboutQuantcastScreen_Landroid_app_Activity_ == IntPtr.Zero)
				id_showAboutQuantcastScreen_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "showAboutQuantcastScreen", "(Landroid/app/Activity;)V");
			try {
				JValue[] __args = new JValue [1];
				// The Activity goes into the call as the single JValue argument.
				__args [0] = new JValue (activity);
				JNIEnv.CallStaticVoidMethod (class_ref, id_showAboutQuantcastScreen_Landroid_app_Activity_, __args);
			} finally {
			}
		}
	}
}
