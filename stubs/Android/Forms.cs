// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init gives
// Xamarin.Forms its platform services and one main thread; no renderer draws the pages, the text
// screen (Screen.cs) shows them instead.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		static Forms ()
		{
			// Every DisplayAlert is written out and answered at once with false, the cancel
			// answer, so awaiting it returns false with no user; on Android the dialog waits for a
			// button.
			MessagingCenter.Subscribe<Page, AlertArguments> (typeof (Forms), Page.AlertSignalName, (page, alert) => {
				Console.WriteLine ("alert: {0}: {1} [{2}]", alert.Title, alert.Message, alert.Cancel);
				alert.SetResult (false);
			});
		}

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;
			Device.PlatformServices = new PlatformServices ();
			Device.Info = new ScreenInfo ();
			var screen = Device.Info.ScaledScreenSize;
			Device.SetIdiom (Math.Min (screen.Width, screen.Height) >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
			Device.Info.CurrentOrientation = screen.Width > screen.Height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
			DependencyService.Register<ISystemResourcesProvider, SystemResources> ();
		}

		class SystemResources : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
		}

		class ScreenInfo : DeviceInfo
		{
			static Android.Util.DisplayMetrics Metrics => Context.Resources.DisplayMetrics;
			public override Size PixelScreenSize => new Size (Metrics.WidthPixels, Metrics.HeightPixels);
			public override Size ScaledScreenSize => new Size (Metrics.WidthPixels / Metrics.Density, Metrics.HeightPixels / Metrics.Density);
			public override double ScalingFactor => Metrics.Density;
		}

		class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => Thread.CurrentThread != MainThread.Thread;

			/// <summary>
			/// This is always Light, whatever the phone's dark mode setting; Xamarin.Forms on
			/// Android reads the theme from the device configuration.
			/// </summary>
			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public string RuntimePlatform => Device.Android;

			public void BeginInvokeOnMainThread (Action action) => MainThread.Post (action);

			public Ticker CreateTicker () => new MainTicker ();

			public Assembly [] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

			public string GetHash (string input) => GetMD5Hash (input);

			public string GetMD5Hash (string input)
			{
				using (var md5 = MD5.Create ())
					return string.Concat (md5.ComputeHash (Encoding.UTF8.GetBytes (input)).Select (b => b.ToString ("x2")));
			}

			// Android's text sizes, in dp.
			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size) {
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				default: return 14;
				}
			}

			public Color GetNamedColor (string name) => Color.Default;

			public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
			{
				// The cancellation token is never used, so a cancelled download keeps going;
				// Xamarin.Forms on Android passes the token to its HTTP request.
				var response = await WebRequest.Create (uri).GetResponseAsync ();
				return response.GetResponseStream ();
			}

			public IIsolatedStorageFile GetUserStoreForApplication () => new AppStorage ();

			// The phone would open the URI in the app that handles it.
			public void OpenUriAction (Uri uri) => Console.WriteLine ("open: " + uri);

			public void StartTimer (TimeSpan interval, Func<bool> callback)
			{
				Task.Run (async () => {
					do
						await Task.Delay (interval);
					while (MainThread.Invoke (callback));
				});
			}

			public void QuitApplication ()
			{
			}

			/// <summary>
			/// Every native view measures as zero here; on Android the renderer measures the native
			/// control.
			/// </summary>
			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (Size.Zero);
		}

		// The app's own files, in the user's local application data.
		class AppStorage : IIsolatedStorageFile
		{
			static string Full (string path) => Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "ValreLix", path);

			public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (Full (path)));

			public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));

			public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));

			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream> (File.Open (Full (path), mode, access, share));
		}

		class MainTicker : Ticker
		{
			bool enabled;

			protected override void EnableTimer ()
			{
				enabled = true;
				Device.StartTimer (TimeSpan.FromMilliseconds (16), () => {
					SendSignals ();
					return enabled;
				});
			}

			protected override void DisableTimer () => enabled = false;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		public void LoadApplication (Application application)
		{
			Application.SetCurrentApplication (application);
			Screen.Show (application);
		}
	}

	// Android's main looper: one thread runs the posted actions in order; when none is left, it is idle.
	public static class MainThread
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();

		public static Thread Thread { get; private set; }

		internal static event Action Idle;

		public static void Start ()
		{
			lock (queue) {
				if (Thread != null)
					return;
				Thread = new Thread (Loop) { IsBackground = true, Name = "main" };
				Thread.Start ();
			}
		}

		public static void Post (Action action) => queue.Add (action);

		// Runs func on the main thread and waits for its result.
		public static T Invoke<T> (Func<T> func)
		{
			if (Thread.CurrentThread == Thread)
				return func ();
			var result = new TaskCompletionSource<T> ();
			Post (() => {
				try {
					result.SetResult (func ());
				} catch (Exception e) {
					result.SetException (e);
				}
			});
			return result.Task.GetAwaiter ().GetResult ();
		}

		static void Loop ()
		{
			SynchronizationContext.SetSynchronizationContext (new MainContext ());
			foreach (var action in queue.GetConsumingEnumerable ()) {
				try {
					action ();
					if (queue.Count == 0)
						Idle?.Invoke ();
				} catch (Exception e) {
					// The error is written and the loop goes on to the next action; on Android an
					// uncaught exception on the main thread ends the app.
					Console.WriteLine ("FATAL EXCEPTION: main\n" + e);
				}
			}
		}

		class MainContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => MainThread.Post (() => d (state));

			public override void Send (SendOrPostCallback d, object state) => Invoke (() => { d (state); return true; });
		}
	}
}
