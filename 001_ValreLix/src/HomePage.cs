using System;
using System.Threading;
using Xamarin.Forms;

namespace ValreLix
{
	/// <summary>
	/// The home tabs, in the order of RootPage.setSelectItem: headlines, TV, library. The last
	/// home page created is the current one.
	/// </summary>
	public class HomePage : TabbedPage
	{
		static HomePage current;

		public HomePage()
		{
			NewsPage newsPage = new NewsPage
			{
				Title = Constants.TITLE_HOME,
				IconImageSource = Constants.IMG_HOME,
				Content = Utils.loadingPage()
			};

			// createNewsPage calls the network, so it is built off the main thread.
			new Thread(() =>
			{
				try
				{
					var content = newsPage.createNewsPage();
					Device.BeginInvokeOnMainThread(() =>
					{
						newsPage.Content = content;
					});
				}
				catch (Exception ex)
				{
					// Offline or a server error: the tab stays loading; "À la Une" in the menu builds it again.
					Console.WriteLine("Exception HomePage: " + ex.Message);
				}
			}).Start();

			Children.Add(newsPage);
			Children.Add(new VideoPage { Title = Constants.TITLE_VIDEO, IconImageSource = Constants.IMG_VIDEO });
			Children.Add(new MagazinePage { IconImageSource = Constants.IMG_MAG });
		}

		public static HomePage createHomePage()
		{
			current = new HomePage();
			return current;
		}

		public static HomePage changeCurrent(int index)
		{
			current.CurrentPage = current.Children[index];
			return current;
		}
	}
}
