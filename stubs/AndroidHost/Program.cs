// The start: like `am start`, it launches ValreLix.Droid.MainActivity in the stand-in host with the
// extras given (--ez NAME true|false, --es NAME TEXT), then reads touches from standard input, one a
// line (tap TEXT, slide N, refresh, back, offline, online). At the end of input the activity stops
// and the app exits.
using System;
using System.Text;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
	public static class Program
	{
		public static void Main (string [] args)
		{
			Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding (false);
			var activity = Launch (args);
			string line;
			while ((line = Console.ReadLine ()) != null)
				Screen.Execute (line);
			MainThread.Invoke (() => { activity.PerformStop (); return true; });
			Environment.Exit (0);
		}

		public static Activity Launch (params string [] args)
		{
			var intent = new Intent ();
			for (int i = 0; i + 2 < args.Length; i += 3) {
				if (args [i] == "--ez")
					intent.PutExtra (args [i + 1], bool.Parse (args [i + 2]));
				else
					intent.PutExtra (args [i + 1], args [i + 2]);
			}
			MainThread.Start ();
			return MainThread.Invoke<Activity> (() => {
				var activity = new ValreLix.Droid.MainActivity { Intent = intent };
				activity.PerformCreate (null);
				activity.PerformStart ();
				return activity;
			});
		}
	}
}
