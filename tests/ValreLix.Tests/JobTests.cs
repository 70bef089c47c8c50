/*
 * Each test launches the app with the statically imported TestApp helpers, sends touch commands,
 * then waits for expected text on the rendered screen or in the log. The assertions therefore
 * check what a user would see and which calls leave the app, such as Quantcast, share and open
 * calls. Some state outlasts a test, such as CrossConnectivity.Current and the push choices
 * recorded by Stub. So one test restores the connection in a finally block, and another clears the
 * choices first. Expected counts follow the server data, for example ten list items a page. Some
 * steps run inside Using(FreePort(), ...) to check how pages behave when their requests fail.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Com.Quantcast.Measurement.Service;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;
using static ValreLix.Tests.TestApp;

namespace ValreLix.Tests
{
	// One test a job of JOBS.md, through the app as MainActivity starts it.
	public class JobTests
	{
		[Fact]
		public void LaunchMeasuresTheScreenReadsTheDeviceRegistersForPushAndLoadsTheApp ()
		{
			// Cleared first, so the later ContainsKey wait can only be met by this launch's
			// registration, not by one left from an earlier test.
			Stub.PushChoices.Clear ();
			Launch ();
			WaitLog ("jni: com/quantcast/measurement/service/QuantcastClient.activityStart(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)V(MainActivity, \"YOUR_QUANTCAST_API_KEY\", null, null)");
			Assert.False (App.isTablet);
			// A density of 2.625 on a screen 1080 pixels wide gives a width of 1080 / 2.625 ≈
			// 411.429, compared to three decimal places.
			Assert.Equal (2.625, App.Density, 3);
			Assert.Equal (1080 / 2.625, App.ScreenWidth, 3);
			Assert.Equal ("Android - Stand-in phone", App.DeviceModel);
			Assert.IsType<App> (Xamarin.Forms.Application.Current);
			// The device id and the push registration arrive asynchronously, so they are polled
			// rather than asserted at once.
			WaitUntil (() => App.DeviceId == "358240051111110", "device id");
			WaitUntil (() => Stub.PushChoices.ContainsKey (Token), "push registration");
			// The same token that reached the push server must also be saved in the settings.
			Assert.Equal (Token, Settings.DeviceTokenSettings);
			WaitScreen ("toolbar: [Paramètres]");
		}

		[Fact]
		public void SponsorShowsItsImageOpensItsLinkThenTheShell ()
		{
			Launch ();
			WaitScreen ("image: http://img.example/sponsor.jpg");
			Do ("tap sponsor.jpg");
			WaitLog ("open: http://news.example/sponsor.html");
			WaitScreen ("toolbar: [Paramètres]");
			// After the sponsor, MainPage must be the very page object held in RootPage.mdp, not a
			// new one.
			Assert.Same (RootPage.mdp, On (() => Xamarin.Forms.Application.Current.MainPage));
		}

		[Fact]
		public void OfflineShowsTheOfflinePageAndReusesTheShellOnline ()
		{
			// The connection is switched off before launch so the app starts offline. The finally
			// block switches it back because the singleton is shared with every later test.
			On (() => { CrossConnectivity.Current.SetConnected (false); return 0; });
			try {
				Launch ();
				WaitScreen ("=== Hors connexion ===", "image: offline.png");
				WaitLog ("alert: Hors connexion: Cette application a besoin de connexion internet pour fonctionner [OK]");
				Do ("online");
				WaitScreen ("toolbar: [Paramètres]");
				var shell = On (() => Xamarin.Forms.Application.Current.MainPage);
				// The log length now marks where the second alert must appear, so the first alert
				// cannot satisfy the next wait.
				var mark = Log ().Length;
				Do ("offline");
				WaitScreen ("=== Hors connexion ===");
				WaitLog ("alert: Hors connexion", mark);
				Do ("online");
				WaitScreen ("toolbar: [Paramètres]");
				// Going online again must reuse the shell captured earlier rather than build
				// another page.
				Assert.Same (shell, On (() => Xamarin.Forms.Application.Current.MainPage));
			} finally {
				On (() => { CrossConnectivity.Current.SetConnected (true); return 0; });
			}
		}

		[Fact]
		public void HomeShowsTheCarouselHeadlinesThemesAndVideos ()
		{
			LaunchHome ();
			var screen = WaitScreen ("*À la Une*", "Vidéo 04");
			// Image lines are removed first. What remains shows the four carousel titles, then
			// four page dots with the first filled, then one headline for each theme.
			Assert.Contains ("Argent 01\nArgent 02\nArgent 03\nArgent 04\n● ○ ○ ○\nImpôts 01\nPlacements 01\nRetraite 01\n", Regex.Replace (screen, "image: http\\S*\r?\n", ""));
			// Each theme must show exactly three entries, numbered 01 to 03, each following a jpg
			// image name.
			foreach (var theme in Themes)
				Assert.Equal (3, Regex.Matches (screen, "jpg " + theme + " 0[1-3]\\b").Count);
			Assert.Equal (4, Count (screen, "Vidéo "));
			Do ("tap Argent 03");
			WaitScreen ("Contenu Argent 03");
			Do ("back");
			Do ("tap Placements 01");
			WaitScreen ("Contenu Placements 01");
			Do ("back");
			Do ("tap Vidéo 02");
			// The player is recognised by its video id, v02 for the second video.
			WaitUntil (() => (Current () as CustomPlayerPage)?.IdVideoDigiteka == "v02", "player of v02");
		}

		[Fact]
		public void TvTabPagesRefreshesAndOpensThePlayer ()
		{
			LaunchHome ();
			Do ("tap TV");
			// The first page holds ten videos. After one Voir plus the total is exactly twelve, so
			// the second page added two.
			Assert.Equal (10, Count (WaitScreen ("*TV*", "Vidéo 10"), "Vidéo "));
			Do ("tap Voir plus");
			Assert.Equal (12, Count (WaitScreen ("Vidéo 12"), "Vidéo "));
			Do ("refresh");
			// A refresh goes back to the first page only: Vidéo 12 disappears while Vidéo 10
			// stays.
			WaitUntil (() => !LastScreen ().Contains ("Vidéo 12") && LastScreen ().Contains ("Vidéo 10"), "reloaded first page");
			// After a refresh, "Voir plus" goes on from the second page.
			Do ("tap Voir plus");
			WaitScreen ("Vidéo 12");
			Do ("refresh");
			WaitUntil (() => !LastScreen ().Contains ("Vidéo 12"), "reloaded first page");
			// Without the server the list stays, and the page that failed is asked for again.
			Using (FreePort (), () => {
				Do ("refresh");
				WaitIdle ();
				Do ("tap Voir plus");
				WaitIdle ();
			});
			// Exactly twelve once the server is back proves the second page was appended once, not
			// twice.
			Do ("tap Voir plus");
			Assert.Equal (12, Count (WaitScreen ("Vidéo 12"), "Vidéo "));
			Do ("tap Vidéo 07");
			WaitUntil (() => (Current () as CustomPlayerPage)?.IdVideoDigiteka == "v07", "player of v07");
			// Launched without the server: the tab shows its empty list.
			Using (FreePort (), () => {
				Launch ();
				Do ("tap TV");
				WaitScreen ("*TV*", "[Voir plus]");
			});
		}

		[Fact]
		public void LibraryTabShowsTheLibraryPage ()
		{
			LaunchHome ();
			Do ("tap Librairie");
			WaitScreen ("*Librairie*", "web page: http://reader.example/bibliotheque/YOUR_LIBRARY_ID/");
		}

		[Fact]
		public void SideMenuOpensEachKindOfPage ()
		{
			LaunchHome ();
			Do ("tap Immobilier");
			WaitScreen ("=== Immobilier ===", "Immobilier 10");
			Do ("tap TV");
			WaitScreen ("*TV*");
			Do ("tap Nous contacter");
			WaitScreen ("=== Nous contacter ===");
			Do ("tap Politique de confidentialité");
			WaitScreen ("=== Politique de confidentialité ===");
			Do ("tap À la Une");
			WaitScreen ("*À la Une*");
		}

		[Fact]
		public void TopicListPagesRefreshesGoesBackAndOpensAnArticle ()
		{
			LaunchHome ();
			Do ("tap Immobilier");
			// Topic lists also load ten items a page, so one Voir plus gives twenty.
			Assert.Equal (10, Regex.Matches (WaitScreen ("Immobilier 10"), "Immobilier \\d\\d").Count);
			Do ("tap Voir plus");
			Assert.Equal (20, Regex.Matches (WaitScreen ("Immobilier 20"), "Immobilier \\d\\d").Count);
			// The ListView is captured once. The refresh must then replace its ItemsSource and end
			// with IsRefreshing false.
			var list = On (() => Find<ListView> (Current ()).Single ());
			var loaded = list.ItemsSource;
			Do ("refresh");
			WaitUntil (() => On (() => list.ItemsSource != loaded && !list.IsRefreshing), "refresh");
			// Unlike the TV tab, the refreshed topic list keeps all twenty items.
			Assert.Equal (20, On (() => list.ItemsSource.Cast<GarreviaItem> ().Count ()));
			// Without the server the list stays, and the page that failed is asked for again.
			Using (FreePort (), () => {
				Do ("tap Voir plus");
				WaitIdle ();
				Do ("refresh");
				WaitIdle ();
			});
			Assert.Equal (20, On (() => list.ItemsSource.Cast<GarreviaItem> ().Count ()));
			Do ("tap Voir plus");
			// The next Voir plus after the failed attempts brings in the third page, which
			// includes Immobilier 25.
			WaitScreen ("Immobilier 25");
			Do ("tap Immobilier 15");
			WaitScreen ("Contenu Immobilier 15");
			Do ("back");
			// The first back leaves the article and the second leaves the topic page, returning to
			// the home tab.
			Do ("back");
			WaitScreen ("*À la Une*");
			// Without the server the topic shows its empty list.
			Using (FreePort (), () => {
				Do ("tap Retraite");
				WaitScreen ("=== Retraite ===", "[Voir plus]");
			});
		}

		[Fact]
		public void ArticleShowsItsContentRelatedArticlesAndShares ()
		{
			LaunchHome ();
			Do ("tap Immobilier");
			Do ("tap Immobilier 05");
			var screen = WaitScreen ("Contenu Immobilier 05");
			Assert.Contains ("Immobilier 05 Article publié le : 07/10/2026", screen);
			Assert.Contains ("image: http://img.example/toutsurlimmobilier/5.jpg", screen);
			// Carriage returns are stripped so that the newline between the first two related
			// links matches whatever the line ending; the links must appear in this order.
			Assert.Contains ("link: Immobilier 01 -> http://news.example/toutsurlimmobilier/1.html\nlink: Immobilier 02 ->", screen.Replace ("\r", ""));
			Assert.Contains ("link: Immobilier 03 ->", screen);
			var html = On (() => ((HtmlWebViewSource) Find<WebView> (Current ()).Single ().Source).Html);
			// The article's HTML must use the saved font size in pixels.
			Assert.Contains ("font-size:" + Settings.FontSizeSettings + "px", html);
			Do ("tap social.png");
			// Sharing must go through an Android chooser that wraps a text/plain SEND intent
			// carrying the article title as subject and the title plus link as text.
			WaitLog ("start activity: {android.intent.action.CHOOSER TITLE=Partager cet article avec : INTENT={android.intent.action.SEND text/plain SUBJECT=Immobilier 05 TEXT=Immobilier 05 http://news.example/toutsurlimmobilier/5.html Partagé grâce à");
		}

		[Fact]
		public void HelpShowsTheContactPageAndOpensMail ()
		{
			LaunchHome ();
			Do ("tap Nous contacter");
			WaitScreen ("Écrivez-nous");
			Do ("tap mailto:test@news.example");
			WaitLog ("open: mailto:test@news.example");
			// The contact page's web view is built from HTML source, not loaded from a URL.
			Assert.IsType<HtmlWebViewSource> (On (() => Find<WebView> (Current ()).Single ().Source));
		}

		[Fact]
		public void PrivacyShowsThePrivacyPage ()
		{
			LaunchHome ();
			Do ("tap Politique de confidentialité");
			WaitScreen ("web page: https://corporate.example/politique-de-confidentialite-de-l-application.html");
		}

		[Fact]
		public void SettingsSaveTheTextSizeSendThePushChoiceAndShowQuantcast ()
		{
			LaunchHome ();
			WaitUntil (() => Stub.PushChoices.ContainsKey (Token), "push registration");
			Do ("tap Paramètres");
			// By default the system text size is on, and the slider is disabled at 15 within a
			// range of 12 to 34.
			WaitScreen ("Utiliser la taille par défaut [on]", "slider: 15 (12-34) disabled");
			// Turning the default size off enables the slider, which is why the slide to 20 takes
			// effect.
			Do ("tap Utiliser la taille par défaut");
			Do ("slide 20");
			WaitScreen ("Utiliser la taille par défaut [off]", "slider: 20 (12-34)");
			var settings = On (() => ((NavigationPage) Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Last ()).CurrentPage);
			var cells = ((TableView) ((ContentPage) settings).Content).Root.SelectMany (section => section).OfType<ViewCell> ();
			// The preview label must follow the slider before Valider is tapped.
			Assert.Equal (20, cells.SelectMany (cell => Find<Label> (cell.View)).Single (l => l.Text == "Aperçu de la taille de texte").FontSize);
			Do ("tap Valider");
			WaitScreen ("*À la Une*");
			// Valider saves both the size and the switch.
			Assert.Equal (20, Settings.FontSizeSettings);
			Assert.False (Settings.FontSizeSystemSettings);
			Do ("tap Paramètres");
			Do ("tap Je souhaite recevoir des alertes");
			// Turning alerts off must send push=0 for this device's token, which the stub server
			// records.
			WaitUntil (() => Stub.PushChoices [Token] == "0", "alerts off");
			Do ("tap Voir les règles de confidentialité");
			WaitLog ("showAboutQuantcastScreen(Landroid/app/Activity;)V(MainActivity)");
		}

		[Fact]
		public void NotificationOpensTheTopicOfItsSite ()
		{
			// These extras match a notification launch: a boolean OPEN_FROM_NOTIF and a site code,
			// which must open the matching topic page, Assurance here.
			Launch ("--ez", "OPEN_FROM_NOTIF", "true", "--es", "site", "toutsurlassurance");
			WaitScreen ("=== Assurance ===", "Assurance 04");
		}

		[Fact]
		public void QuantcastCallsReachTheJavaSdk ()
		{
			var activity = Launch ();
			QuantcastClient.SetUsingSecureConnections (true);
			// Each setter call must read back through the getter and also be logged as the Java
			// SDK call.
			Assert.True (QuantcastClient.UsingSecureConnections);
			QuantcastClient.SetUsingSecureConnections (false);
			Assert.False (QuantcastClient.UsingSecureConnections);
			WaitLog ("QuantcastClient.setUsingSecureConnections(Z)V(true)");
			// Stopping the activity must report activityStop to the SDK.
			On (() => { activity.PerformStop (); return 0; });
			WaitLog ("QuantcastClient.activityStop()V()");
			WaitScreen ("toolbar: [Paramètres]");
		}
	}
}
