using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Android.App;
using Newtonsoft.Json;
using ValreLix.Server;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace ValreLix.Tests
{
	// The app as the start runs it, against a server stand-in on a free loopback port with the
	// tests' own data; the console is kept so the tests read the screens it shows.
	static class TestApp
	{
		public static readonly string [] Codes = { "toutsurlescredits", "toutsurlesimpots", "toutsurlesplacements", "toutsurlaretraite", "toutsurlimmobilier", "toutsurlassurance", "toutsurlepatrimoine" };
		public static readonly string [] Themes = { "Argent", "Impôts", "Placements", "Retraite", "Immobilier", "Assurance", "Patrimoine" };
		public const string Token = "GCM-YOUR_GCM_SENDER_ID-358240051111110";
		static readonly StringWriter log = new StringWriter ();
		static readonly TextWriter console = TextWriter.Synchronized (log);
		static readonly string home = Path.Combine (Path.GetTempPath (), "valrelix-tests-" + Guid.NewGuid ());
		public static readonly StubServer Stub;
		static readonly int port;

		static TestApp ()
		{
			Environment.SetEnvironmentVariable ("XDG_CONFIG_HOME", Path.Combine (home, "config"));
			Console.SetOut (console);
			MainThread.Start ();
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete (home, true);
			Stub = Start (Data (), out port);
			UseServer (port);
		}

		// Articles "Theme NN" per topic, newest first (25 of Immobilier); the newest of the first
		// four topics are the headlines; a sponsor, a contact page and twelve videos.
		public static StubData Data ()
		{
			var data = new StubData {
				contact = "<p>Écrivez-nous</p><a href=\"mailto:test@news.example\">test@news.example</a>",
				sponsor = new Sponsor { chemin_image = "http://img.example/sponsor.jpg", chemin_image_tablette = "http://img.example/sponsor-tab.jpg", lien = "http://news.example/sponsor.html" }
			};
			for (int c = 0; c < Codes.Length; c++)
				for (int i = 1; i <= (c == 4 ? 25 : 4); i++)
					data.articles.Add (new Article {
						site = Codes [c], titre = Themes [c] + " " + i.ToString ("00"), logo = "http://img.example/" + Codes [c] + "/" + i + ".jpg",
						contenu = "<p>Contenu " + Themes [c] + " " + i.ToString ("00") + "</p>", lien_site = "http://news.example/" + Codes [c] + "/" + i + ".html",
						date = new DateTime (2026, 11, 30).AddDays (-10 * i - c).ToString ("dd/MM/yyyy"), resume = "", une = i == 1 && c < 4
					});
			for (int v = 1; v <= 12; v++)
				data.videos.Add (new Video { video_id = "v" + v.ToString ("00"), creation_date = new DateTime (2026, 11, 30).AddDays (-v).ToString ("dd-MM-yyyy HH:mm:ss"), title = "Vidéo " + v.ToString ("00"), image_high = "http://img.example/v" + v + ".jpg" });
			return data;
		}

		public static StubServer Start (StubData data, out int port)
		{
			var file = Path.Combine (home, Guid.NewGuid () + ".json");
			Directory.CreateDirectory (home);
			File.WriteAllText (file, JsonConvert.SerializeObject (data));
			port = FreePort ();
			var server = new StubServer (file);
			server.Start (port);
			return server;
		}

		// A loopback port that nothing listens on.
		public static int FreePort ()
		{
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			var port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop ();
			return port;
		}

		// Points the app at another port while act runs. The app's loaders of the steps before finish
		// first: on a bare thread, a failing request would end the app.
		public static void Using (int other, Action act)
		{
			Thread.Sleep (1000);
			UseServer (other);
			try {
				act ();
			} finally {
				UseServer (port);
			}
		}

		static void UseServer (int port) => WebRequest.DefaultWebProxy = new WebProxy ("127.0.0.1", port);

		public static string SettingsFile => Path.Combine (home, "config", "ValreLix", "settings");

		// Launches MainActivity as the start does, on a phone with fresh settings.
		public static Activity Launch (params string [] extras)
		{
			// Cleared on the main thread, after what it still had to show of the test before.
			On (() => {
				lock (console)
					log.GetStringBuilder ().Clear ();
				return 0;
			});
			File.Delete (SettingsFile);
			App.DeviceId = null;
			return AndroidHost.Program.Launch (extras);
		}

		public static Activity LaunchHome (params string [] extras)
		{
			var activity = Launch (extras);
			WaitScreen ("Vidéo 04");
			return activity;
		}

		public static T On<T> (Func<T> func) => MainThread.Invoke (func);

		public static void Do (string command) => Screen.Execute (command);

		public static string Log ()
		{
			lock (console)
				return log.ToString ();
		}

		// The last screen that the app showed.
		public static string LastScreen ()
		{
			var text = Log ();
			return text.Substring (Math.Max (0, text.LastIndexOf ("=== ", StringComparison.Ordinal)));
		}

		public static void WaitUntil (Func<bool> condition, string what)
		{
			var until = DateTime.Now.AddSeconds (20);
			while (!condition ()) {
				if (DateTime.Now > until)
					Assert.Fail ("not seen: " + what + "\n--- log ---\n" + Log ());
				Thread.Sleep (50);
			}
		}

		public static string WaitScreen (params string [] texts)
		{
			WaitUntil (() => texts.All (LastScreen ().Contains), string.Join (", ", texts));
			return LastScreen ();
		}

		public static void WaitLog (string text, int from = 0) => WaitUntil (() => Log ().IndexOf (text, from, StringComparison.Ordinal) >= 0, text);

		// Until the visible page has no load under way.
		public static void WaitIdle ()
		{
			var page = Current ();
			WaitUntil (() => On (() => !page.IsBusy && !Find<ListView> (page).Any (l => l.IsRefreshing)), "loads done");
		}

		public static Page Current ()
		{
			return On (() => {
				var page = Xamarin.Forms.Application.Current.MainPage;
				while (page is IPageContainer<Page> || page is FlyoutPage)
					page = (page as FlyoutPage)?.Detail ?? ((IPageContainer<Page>) page).CurrentPage;
				return page;
			});
		}

		public static IEnumerable<T> Find<T> (Element element)
		{
			var found = ((IElementController) element).LogicalChildren.SelectMany (Find<T>);
			return element is T t ? new [] { t }.Concat (found) : found;
		}

		public static int Count (string text, string part) => (text.Length - text.Replace (part, "").Length) / part.Length;
	}
}
