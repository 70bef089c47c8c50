/*
 * Tests that run the launched app against the loopback stub and check its paging, related links,
 * sponsor page, menu and push routing, settings, token registration and tablet sizes. TestApp's
 * Launch clears the settings file before each run, and On runs each UI step on the main thread.
 * Start serves a changed copy of Data on a new port, and Using points the proxy at a port only
 * while its action runs. FreePort gives a port with no listener, so it stands for a service that
 * is down. Display metrics and Constants are shared statics, so the tablet test sets them back in
 * a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ValreLix.Server;
using Xamarin.Forms;
using Xunit;
using static ValreLix.Tests.TestApp;

namespace ValreLix.Tests
{
	// The rules and branches that the jobs rest on.
	public class RuleTests
	{
		/// <summary>
		/// Zero-padded expected titles for an inclusive range, so Titles (21, 25) is Range (21, 5)
		/// and gives "Immobilier 21" to "Immobilier 25".
		/// </summary>
		static IEnumerable<string> Titles (int first, int last) => Enumerable.Range (first, last - first + 1).Select (i => "Immobilier " + i.ToString ("00"));

		[Fact]
		public void ListNewsPagesByIndice ()
		{
			Launch ();
			var news = new ListNews ();
			// Pages hold 10 items and the indice starts at 1, so with 25 Immobilier articles the
			// third page has only 5.
			Assert.Equal (Titles (1, 10), news.getListNews ("toutsurlimmobilier", 10, 1).Select (i => i.Title));
			Assert.Equal (Titles (11, 20), news.getListNews ("toutsurlimmobilier", 10, 2).Select (i => i.Title));
			Assert.Equal (Titles (21, 25), news.getListNews ("toutsurlimmobilier", 10, 3).Select (i => i.Title));
		}

		/// <summary>
		/// Builds the article page on the main thread, polls until its WebView appears among the
		/// logical children, then returns the text of every anchor with class linkstyle in the HTML
		/// source.
		/// </summary>
		static IEnumerable<string> Related (GarreviaItem item)
		{
			var page = On (() => new GarreviaArticlePage (item));
			WebView web = null;
			// The WebView turns up asynchronously, and WaitUntil fails with the log after 20
			// seconds.
			WaitUntil (() => (web = On (() => Find<WebView> (page).FirstOrDefault ())) != null, "article of " + item.Title);
			var html = On (() => ((HtmlWebViewSource) web.Source).Html);
			return Regex.Matches (html, "class=\"linkstyle\">([^<]*)<").Cast<Match> ().Select (m => m.Groups [1].Value);
		}

		[Fact]
		public void ArticleRelatesThreeOtherArticlesOfItsTopic ()
		{
			Launch ();
			var items = new ListNews ().getListNews ("toutsurlimmobilier", 10, 1);
			// Among the four fetched, the article itself is left out; else the fourth is.
			Assert.Equal (new [] { "Immobilier 01", "Immobilier 03", "Immobilier 04" }, Related (items [1]));
			// Item 6 is "Immobilier 07", which is not among the four fetched, so the fourth (04)
			// is dropped.
			Assert.Equal (Titles (1, 3), Related (items [6]));
			// A topic of three articles relates the two others; without the service, none.
			var data = Data ();
			// The zero-padded titles make the ordinal comparison numeric, so this keeps Immobilier
			// 01 to 03.
			data.articles.RemoveAll (a => a.site == "toutsurlimmobilier" && string.CompareOrdinal (a.titre, "Immobilier 03") > 0);
			Start (data, out int port);
			Using (port, () => Assert.Equal (new [] { "Immobilier 01", "Immobilier 03" }, Related (items [1])));
			// Nothing listens on a free port, so the fetch fails and no links are expected.
			Using (FreePort (), () => Assert.Empty (Related (items [1])));
		}

		/// <summary>
		/// Builds a PubPage while the proxy points at the given port and returns its isEmpty.
		/// </summary>
		static bool PubPageEmptyWith (int port)
		{
			var empty = false;
			Using (port, () => empty = On (() => new PubPage ().isEmpty));
			return empty;
		}

		[Fact]
		public void PubPageIsEmptyWithoutSponsorLinkOrService ()
		{
			LaunchHome ();
			var data = Data ();
			Start (data, out int port);
			Assert.False (PubPageEmptyWith (port));
			// Each change is written to a new file and served on a new port, while the earlier
			// stub keeps running.
			data.sponsor.lien = "";
			Start (data, out port);
			Assert.True (PubPageEmptyWith (port));
			data.sponsor = null;
			Start (data, out port);
			Assert.True (PubPageEmptyWith (port));
			Assert.True (PubPageEmptyWith (FreePort ()));
			// No sponsor: the shell at once.
			Using (port, () => {
				Launch ();
				Assert.Same (RootPage.mdp, On (() => Xamarin.Forms.Application.Current.MainPage));
				WaitScreen ("Vidéo 04");
			});
		}

		[Fact]
		public void RootPageRoutesByMenuPosition ()
		{
			LaunchHome ();
			var count = RootPage.menuList.Count;
			// The first row is selected at the start, so it is selected last.
			foreach (var index in Enumerable.Range (1, count - 1).Concat (new [] { 0 })) {
				var page = On (() => {
					RootPage.menuPage.Menu.SelectedItem = RootPage.menuList [index];
					return ((NavigationPage) RootPage.mdp.Detail).CurrentPage;
				});
				// The first two rows pick the HomePage tab with the same index, and the last two
				// open help and privacy; every other row opens a list page titled after its menu
				// row.
				if (index < 2)
					Assert.Equal (index, On (() => ((HomePage) page).Children.IndexOf (((HomePage) page).CurrentPage)));
				else if (index == count - 2)
					Assert.IsType<HelpPage> (page);
				else if (index == count - 1)
					Assert.IsType<PrivacyPage> (page);
				else
					Assert.Equal (RootPage.menuList [index].Title, Assert.IsType<GarreviaListPage> (page).Title);
			}
		}

		[Fact]
		public void RootPageRoutesByPushSiteCode ()
		{
			Launch ();
			var topics = new Dictionary<string, string> {
				["toutsurlimmobilier"] = "Immobilier", ["toutsurlesimpots"] = "Impôts", ["toutsurlesplacements"] = "Placements",
				["toutsurlaretraite"] = "Retraite", ["toutsurlescredits"] = "Argent", ["toutsurlabanqueenligne"] = "Banque",
				["toutsurlassurance"] = "Assurance", ["toutsurlepatrimoine"] = "Patrimoine"
			};
			// Sets the static push flags, rebuilds the root page and returns the current page of
			// its detail.
			Page Detail (bool fromPush, string site) => On (() => {
				App.OpenedFromPush = fromPush;
				App.Site = site;
				return ((NavigationPage) RootPage.createRootPage ().Detail).CurrentPage;
			});
			foreach (var topic in topics)
				Assert.Equal (topic.Value, Assert.IsType<GarreviaListPage> (Detail (true, topic.Key)).Title);
			// An unknown site code, or a launch not opened from a push, falls back to HomePage.
			Assert.IsType<HomePage> (Detail (true, "inconnu"));
			Assert.IsType<HomePage> (Detail (false, "toutsurlimmobilier"));
		}

		[Fact]
		public void SettingsHaveDefaultsAndLast ()
		{
			// With no settings file, every getter returns its default.
			File.Delete (SettingsFile);
			Assert.Equal (Constants.FONT_SIZE_DEFAULT, Settings.FontSizeSettings);
			Assert.True (Settings.FontSizeSystemSettings);
			Assert.True (Settings.pushSettings);
			Assert.Equal ("", Settings.DeviceTokenSettings);
			Settings.FontSizeSettings = 22;
			Settings.FontSizeSystemSettings = false;
			Settings.pushSettings = false;
			Settings.DeviceTokenSettings = "token";
			Assert.Equal (22, Settings.FontSizeSettings);
			Assert.False (Settings.FontSizeSystemSettings);
			Assert.False (Settings.pushSettings);
			Assert.Equal ("token", Settings.DeviceTokenSettings);
		}

		[Fact]
		public void RegisterTokenSendsTheAlertsChoiceOnlyWithAToken ()
		{
			File.Delete (SettingsFile);
			// Fresh settings have push on, so the stub records "1".
			Utils.RegisterToken ("token-on");
			Assert.Equal ("1", Stub.PushChoices ["token-on"]);
			Settings.pushSettings = false;
			Utils.RegisterToken ("token-off");
			Assert.Equal ("0", Stub.PushChoices ["token-off"]);
			Utils.RegisterToken ("");
			Assert.False (Stub.PushChoices.ContainsKey (""));
			// The failure on an unreachable port is only logged, so the test waits for the log
			// line.
			Using (FreePort (), () => Utils.RegisterToken ("token-down"));
			WaitLog ("Exception RegisterToken");
		}

		[Fact]
		public void TabletSetsItsSizes ()
		{
			// A tablet screen of 1536 by 2048 pixels at density 2; the expected width 768 is 1536
			// divided by 2.
			var metrics = Android.Content.Res.Resources.System.DisplayMetrics;
			metrics.WidthPixels = 1536;
			metrics.HeightPixels = 2048;
			metrics.Density = 2;
			metrics.Xdpi = metrics.Ydpi = 320;
			try {
				Launch ();
				WaitScreen ("image: http://img.example/sponsor-tab.jpg");
				WaitScreen ("toolbar: [Paramètres]");
				Assert.True (App.isTablet);
				Assert.Equal (2.5, App.Density);
				Assert.Equal (768, App.ScreenWidth);
				Assert.Equal (90, Constants.AD_HEIGHT);
				Assert.Equal (45, Constants.ROW_HEIGHT);
				Assert.Equal (24, Constants.FONT_SIZE_DEFAULT);
				Assert.Equal (200, Constants.TITLE_SIZE_PERCENT);
			} finally {
				// The phone metrics and Constants are put back because later tests in the same
				// process read them.
				metrics.WidthPixels = 1080;
				metrics.HeightPixels = 1920;
				metrics.Density = 2.625f;
				metrics.Xdpi = metrics.Ydpi = 420;
				Constants.AD_HEIGHT = 50;
				Constants.ROW_HEIGHT = 30;
				Constants.FONT_SIZE_DEFAULT = 15;
				Constants.TITLE_SIZE_PERCENT = 130;
			}
		}
	}
}
