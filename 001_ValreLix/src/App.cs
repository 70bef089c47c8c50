using System;
using Xamarin.Forms;
using Plugin.Connectivity.Abstractions;
using Plugin.Connectivity;
using Android.Content;
using Android.OS;

namespace ValreLix
{
	/// <summary>
	/// Application root. Chooses the first page from connectivity and the sponsor page, then
	/// switches pages whenever connectivity changes.
	/// </summary>
	public class App : Application
	{
		Xamarin.Forms.MasterDetailPage rp = null;
		public static bool ShowPub = true;
		public static bool AdsLoaded = true;
		public static double Density;
		public static double ScreenWidth;
		public static double ScreenHeight;
		public static bool isTablet;
		public static string DeviceId;
		public static string DeviceModel;
		public static bool OpenedFromPush = false;
		public static String Site;
		static ConnectivityChangedEventHandler connectivityChanged;

		public App()
		{
			// Built once so the connectivity handler and the Appearing alert below work on the
			// same page instance.
			NavigationPage offlinePage = Utils.createNavigationPage(new OfflinePage());

			if (Device.RuntimePlatform == "Android")
			{
				Constants.AD_UNIT_ID = "YOUR_ANDROID_AD_UNIT_ID";
				Constants.API_DIGITEKA_MDTK_KEY = "YOUR_ANDROID_MDTK_KEY";
			}
			else
			{
				Constants.AD_UNIT_ID = "YOUR_IOS_AD_UNIT_ID";
				Constants.API_DIGITEKA_MDTK_KEY = "YOUR_IOS_MDTK_KEY";
			}

			// isTablet is read here, so it must be set before App is constructed; otherwise it is
			// false and AD_HEIGHT stays at AD_PHONE.
			if (isTablet)
			{
				Constants.AD_HEIGHT = Constants.AD_TABLET;
			}

			if (!Utils.isConnected())
			{
				MainPage = offlinePage;
			}
			else
			{
				PubPage pubPage = new PubPage();

				// An empty sponsor page is skipped and the menu opens at once.
				if (pubPage.isEmpty)
				{
					if (rp == null) { rp = RootPage.createRootPage(); }
					MainPage = rp;
				}
				else {
					MainPage = pubPage;

					new System.Threading.Thread(() =>
					{
						System.Threading.Thread.Sleep(Constants.GARREVIA_PUB_DURATION);

						Device.BeginInvokeOnMainThread(() =>
						{
							if (rp == null) { rp = RootPage.createRootPage(); }
							MainPage = rp;
						});
					}).Start();
				}
			}

			// The connectivity is shared by every App: the handler of the App before this one (an
			// activity built again) is removed, so that one no longer reacts.
			CrossConnectivity.Current.ConnectivityChanged -= connectivityChanged;
			connectivityChanged =
				delegate(object sender, ConnectivityChangedEventArgs e)
				{
					if (!Utils.isConnected()) { MainPage = offlinePage; }
					else
					{
						// rp is created at most once and reused, so the menu keeps its state
						// across offline and online switches.
						if (rp == null) { rp = RootPage.createRootPage(); }
						MainPage = rp;
					}
				};
			CrossConnectivity.Current.ConnectivityChanged += connectivityChanged;

			offlinePage.Appearing += async (sender, e) =>
			{
				// Shown every time the offline page appears, not only the first time.
				await offlinePage.DisplayAlert("Hors connexion", "Cette application a besoin de connexion internet pour fonctionner", "OK");
			};

		}
	}
}
