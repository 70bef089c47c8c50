// Stand-in of Mono.Android's types that the app calls: activities, intents, services, the device's
// resources, build, telephony and permissions. The device is a phone (1080x1920 px at 420 dpi) on API 28.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
		}
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes { P = 28 }

	public static class Build
	{
		/// <summary>
		/// This is a fixed value; on Android, Build.Model is the device's own model.
		/// </summary>
		public static string Model = "Stand-in phone";

		public static class VERSION
		{
			public static BuildVersionCodes SdkInt = BuildVersionCodes.P;
		}
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2.625f;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Xdpi { get; set; } = 420;
		public float Ydpi { get; set; } = 420;
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources ();

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

	public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		/// <summary>
		/// Gives this fixed number even when READ_PHONE_STATE is not granted; Android then throws a
		/// SecurityException.
		/// </summary>
		public string DeviceId => "358240051111110";
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string TelephonyService = "phone";

		// Permissions that the user granted on this device.
		internal static readonly HashSet<string> Granted = new HashSet<string> ();

		public Resources Resources => Resources.System;

		public Java.Lang.Object GetSystemService (string name)
		{
			// Only the telephony name gives a service here, and every other name gives null, where
			// Android returns the matching system service.
			return name == TelephonyService ? new Android.Telephony.TelephonyManager () : null;
		}

		public Permission CheckSelfPermission (string permission)
		{
			lock (Granted)
				return Granted.Contains (permission) ? Permission.Granted : Permission.Denied;
		}

		// Like Android, an IntentService handles its intent off the main thread.
		public void StartService (Intent service)
		{
			var instance = (Android.App.IntentService) Activator.CreateInstance (service.Component);
			// Each intent gets a new service instance and its own thread, so intents can run at
			// the same time; Android's IntentService handles them one at a time on a single worker
			// thread.
			new Thread (() => instance.HandleIntent (service)).Start ();
		}

		// No other activity is installed on this device: the one that would start is written out.
		public void StartActivity (Intent intent)
		{
			Console.WriteLine ("start activity: " + intent);
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = type;
		}

		public string Action { get; }

		public Type Component { get; }

		public string Type { get; private set; }

		public Intent SetType (string type)
		{
			Type = type;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, bool value)
		{
			extras [name] = value;
			return this;
		}

		Intent PutExtra (string name, Intent value)
		{
			extras [name] = value;
			return this;
		}

		public bool GetBooleanExtra (string name, bool defaultValue)
		{
			return extras.TryGetValue (name, out var value) && value is bool b ? b : defaultValue;
		}

		public string GetStringExtra (string name)
		{
			return extras.TryGetValue (name, out var value) ? value as string : null;
		}

		public static Intent CreateChooser (Intent target, string title)
		{
			return new Intent (ActionChooser).PutExtra (ExtraTitle, title).PutExtra (ExtraIntent, target);
		}

		public override string ToString ()
		{
			var parts = extras.Select (e => e.Key.Substring (e.Key.LastIndexOf ('.') + 1) + "=" + e.Value);
			return "{" + string.Join (" ", new [] { Action, Type }.Where (s => s != null).Concat (parts)) + "}";
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
	}
}

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool MainLauncher { get; set; }
	}

	public class Activity : Context
	{
		public Intent Intent { get; set; } = new Intent ();

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults)
		{
		}

		// What Android's activity thread calls, on the main thread.
		public void PerformCreate (Bundle savedInstanceState) => OnCreate (savedInstanceState);
		public void PerformStart () => OnStart ();
		public void PerformStop () => OnStop ();
	}

	public abstract class IntentService : Context
	{
		protected abstract void OnHandleIntent (Intent intent);

		internal void HandleIntent (Intent intent) => OnHandleIntent (intent);
	}

	public class Dialog : Java.Lang.Object
	{
		protected string title, message;

		public void Show ()
		{
			Console.WriteLine ("dialog: {0}: {1}", title, message);
		}
	}

	public class AlertDialog : Dialog
	{
		public class Builder
		{
			readonly AlertDialog dialog = new AlertDialog ();

			public Builder (Context context)
			{
			}

			public Builder SetTitle (string title)
			{
				dialog.title = title;
				return this;
			}

			public Builder SetMessage (string message)
			{
				dialog.message = message;
				return this;
			}

			public Builder SetCancelable (bool cancelable) => this;

			/// <summary>
			/// The button's text and handler are dropped, so the handler never runs; Android adds
			/// the button and calls the handler when it is tapped.
			/// </summary>
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => this;

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}
}

// Only imported by the app's pages.
namespace Android.Views { public class ViewGroup { } }
namespace Android.Widget { public class Toast { } }
namespace Android.Graphics { public class Bitmap { } }
