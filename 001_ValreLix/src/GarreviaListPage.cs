using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Threading;

namespace ValreLix
{
	/// <summary>
	/// Paged article list for one menu topic. indice is the last page loaded and starts at 1.
	/// </summary>
	public class GarreviaListPage : WaitingPage
	{
		int indice = 1;
		public GarreviaListPage(MenuItem menuItem)
		{
			NavigationPage.SetTitleIcon(this, Constants.IMG_TITLE_ICON);
			BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);
			Title = menuItem.Title;
			Button footerBt = new Button { Text = Constants.MSG_SEE_MORE_BT };
			ListNews listElem = new ListNews();
			List<GarreviaItem> garreviaElements = new List<GarreviaItem>();
			ListView garreviaListView = new GarreviaListView(garreviaElements);
			garreviaListView.Footer = footerBt;

			// Refresh fetches everything loaded so far as one page; after two "see more" taps
			// indice is 3, so it asks for 30 items from page 1.
			garreviaListView.RefreshCommand = new Command(() =>
			{
				new Thread(() =>
				{
					try
					{
						garreviaElements = listElem.getListNews(menuItem.WS_code, Constants.WS_NB_ARTICLES * indice, 1);
					}
					catch (Exception ex)
					{
						// Offline or a server error: the list shown stays.
						Console.WriteLine("Exception GarreviaListPage: " + ex.Message);
					}
					Device.BeginInvokeOnMainThread(() =>
					{
						// The List raises no change events, so the source is cleared first to make
						// the ListView rebuild.
						garreviaListView.ItemsSource = null;
						garreviaListView.ItemsSource = garreviaElements;
						garreviaListView.IsRefreshing = false;
					});
				}).Start();
			});

			Task.Run(() =>
			{
				try
				{
					return listElem.getListNews(menuItem.WS_code, Constants.WS_NB_ARTICLES, indice);
				}
				catch (Exception ex)
				{
					// Offline or a server error: the empty list is shown, to pull to refresh.
					Console.WriteLine("Exception GarreviaListPage: " + ex.Message);
					return garreviaElements;
				}
			}).ContinueWith((antecedent) =>
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					garreviaElements = antecedent.Result;
					garreviaListView.ItemsSource = garreviaElements;
					Content = Utils.getLayoutDFPPub(garreviaListView);
				});
			});

			// The constructor runs on the main thread, so this loading page is set before the
			// queued continuation swaps in the list.
			Content = Utils.loadingPage();

			footerBt.Clicked += (sender, e) =>
			{
				this.IsWaiting = true;
				// Pre-increment requests the page after the last one loaded. It is counted here, on
				// the main thread, so that two quick taps ask for two different pages.
				int page = ++indice;
				new Thread(() =>
				{
					List<GarreviaItem> ll = new List<GarreviaItem>();
					try
					{
						ll = listElem.getListNews(menuItem.WS_code, Constants.WS_NB_ARTICLES, page);
					}
					catch (Exception ex)
					{
						// Offline or a server error: the page isn't loaded, and the next tap asks for it again.
						Console.WriteLine("Exception GarreviaListPage: " + ex.Message);
						Device.BeginInvokeOnMainThread(() => indice--);
					}

					Device.BeginInvokeOnMainThread(() =>
					{
						// Added on the main thread, which shows the list.
						garreviaElements.AddRange(ll);
						garreviaListView.ItemsSource = null;
						garreviaListView.ItemsSource = garreviaElements;
						this.IsWaiting = false;
					});    
				}).Start();
			};

			garreviaListView.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem != null)
				{
					GarreviaItem garreviaItem = (GarreviaItem)e.SelectedItem;
					await Navigation.PushAsync(new GarreviaArticlePage(garreviaItem));
					((ListView)sender).SelectedItem = null; // de-select the row
				}
			};
		}
		protected override bool OnBackButtonPressed()
		{
			// Returning true stops the default pop; the detail is replaced with the home page
			// instead.
			base.OnBackButtonPressed();

			RootPage.mdp.Detail = Utils.createNavigationPage(HomePage.changeCurrent(0));
			return true;
		}
	}
}
