// Stand-ins of Google Play services (availability and the GCM instance-id token: a sign-in-like service,
// so this device simply gets its own token), the support library's ActivityCompat (the device grants
// what is asked), and the plugins Plugin.Connectivity, Plugin.Settings and Plugin.CurrentActivity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.Gms.Common
{
	public class ConnectionResult
	{
		public const int Success = 0;
	}

	public class GoogleApiAvailability
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();

		/// <summary>
		/// This stub always reports Success, whatever the device. The real Google Play services
		/// call checks whether the services are installed and usable.
		/// </summary>
		public int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.Success;

		public bool IsUserResolvableError (int errorCode) => errorCode != ConnectionResult.Success;

		public Dialog GetErrorDialog (Activity activity, int errorCode, int requestCode)
		{
			return new AlertDialog.Builder (activity).SetTitle ("Google Play services").SetMessage ("error " + errorCode).Show ();
		}
	}
}

namespace Android.Gms.Gcm
{
	public static class GoogleCloudMessaging
	{
		public const string InstanceIdScope = "GCM";
	}
}

namespace Android.Gms.Gcm.Iid
{
	public class InstanceID
	{
		public static InstanceID GetInstance (Context context) => new InstanceID ();

		public string GetToken (string authorizedEntity, string scope, Bundle extras)
		{
			// This stub builds the token locally from the scope, the sender and the device id, so
			// each call gives the same token. The real InstanceID gets its token from Google's
			// servers.
			var token = scope + "-" + authorizedEntity + "-" + new Android.Telephony.TelephonyManager ().DeviceId;
			Console.WriteLine ("gcm: token for {0}: {1}", authorizedEntity, token);
			return token;
		}
	}
}

namespace Android.Support.V4.App
{
	public static class ActivityCompat
	{
		// The user was never asked before on this device, so no rationale is due.
		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission) => false;

		/// <summary>
		/// This stub grants every permission asked for at once and posts the results to the
		/// activity with no dialog. Android instead asks the user, who may refuse.
		/// </summary>
		public static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
		{
			lock (Context.Granted)
				Context.Granted.UnionWith (permissions);
			var results = permissions.Select (p => Permission.Granted).ToArray ();
			Xamarin.Forms.Device.BeginInvokeOnMainThread (() => activity.OnRequestPermissionsResult (requestCode, permissions, results));
		}
	}
}

namespace Plugin.Connectivity.Abstractions
{
	public class ConnectivityChangedEventArgs : EventArgs
	{
	}

	public delegate void ConnectivityChangedEventHandler (object sender, ConnectivityChangedEventArgs e);
}

namespace Plugin.Connectivity
{
	using Plugin.Connectivity.Abstractions;

	// The device's connection: on at start; the host switches it.
	public class CrossConnectivity
	{
		public static CrossConnectivity Current { get; } = new CrossConnectivity ();

		public bool IsConnected { get; private set; } = true;

		public event ConnectivityChangedEventHandler ConnectivityChanged;

		public void SetConnected (bool connected)
		{
			IsConnected = connected;
			ConnectivityChanged?.Invoke (this, new ConnectivityChangedEventArgs ());
		}
	}
}

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		T GetValueOrDefault<T> (string key, T defaultValue);
		bool AddOrUpdateValue<T> (string key, T value);
	}
}

namespace Plugin.Settings
{
	using Plugin.Settings.Abstractions;

	// Values are kept in a file of the user's (key=value lines), so they last across launches.
	public class CrossSettings : ISettings
	{
		public static ISettings Current { get; } = new CrossSettings ();

		static string FilePath => Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData), "ValreLix", "settings");

		Dictionary<string, string> Read ()
		{
			return File.Exists (FilePath)
				? File.ReadAllLines (FilePath).Select (l => l.Split (new [] { '=' }, 2)).ToDictionary (p => p [0], p => p [1])
				: new Dictionary<string, string> ();
		}

		public T GetValueOrDefault<T> (string key, T defaultValue)
		{
			lock (this)
				return Read ().TryGetValue (key, out var value) ? (T) Convert.ChangeType (value, typeof (T)) : defaultValue;
		}

		public bool AddOrUpdateValue<T> (string key, T value)
		{
			lock (this) {
				var values = Read ();
				values [key] = Convert.ToString (value);
				Directory.CreateDirectory (Path.GetDirectoryName (FilePath));
				File.WriteAllLines (FilePath, values.Select (v => v.Key + "=" + v.Value));
				return true;
			}
		}
	}
}

namespace Plugin.CurrentActivity
{
	public class CrossCurrentActivity
	{
		public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity ();

		public Activity Activity { get; private set; }

		public void Init (Activity activity, Bundle bundle)
		{
			Activity = activity;
		}
	}
}
