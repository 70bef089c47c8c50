using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Xamarin.Forms;

namespace ValreLix
{
	public class VideoPage : WaitingPage 
	{
		public VideoPage()
		{
			NavigationPage.SetTitleIcon(this, "titleIcon.png");
			BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);

			// Retrieve Data from digiteka Api
			StringBuilder urlRestBuilder = new StringBuilder("http://www.ultimedia.com/api/search/search/mode/last/datatype/json/owner_id/");
			urlRestBuilder.Append("YOUR_OWNER_ID");
			urlRestBuilder.Append("/mdtk/");
			urlRestBuilder.Append(Constants.API_DIGITEKA_MDTK_KEY);
			urlRestBuilder.Append("/perpage/");
			// Ten videos per page.
			urlRestBuilder.Append(10);
			// The base URL ends with "/page/". The first load and refresh send it with no number,
			// while "Voir plus" appends one.
			urlRestBuilder.Append("/page/");

			List<VideoItem> videoTYItems = new List<VideoItem>();


			VideoYTListView listVideo = new VideoYTListView(videoTYItems);

			int page = 1;

			Button next = new Button();
			next.Text = "Voir plus";

			listVideo.Footer = next;

			listVideo.IsPullToRefreshEnabled = true;

			// Fetched off the main thread. The loading page shows until the list layout replaces
			// it.
			Thread thread = new Thread(() => {
				try {
					videoTYItems = Utils.GetViedoListDigiteka (urlRestBuilder.ToString());		
				} catch (Exception ex) {
					// Offline or a server error: the empty list is shown, to pull to refresh.
					Console.WriteLine ("Exception VideoPage: " + ex.Message);
				}

				listVideo.ItemsSource = videoTYItems;


				Device.BeginInvokeOnMainThread (	
					() =>
					{
						Content = Utils.getLayoutDFPPub (listVideo);
					}
				);
			});
			thread.Start ();

			Content = Utils.loadingPage();

			listVideo.ItemSelected += async (sender, e) => {
				// Clearing the selection below raises ItemSelected again with null, which this
				// test ignores.
				if (e.SelectedItem != null)
				{          
					CustomPlayerPage customPlayer = new CustomPlayerPage ();
					customPlayer.IdVideoDigiteka = ((VideoItem)e.SelectedItem).id;
					await Navigation.PushAsync (customPlayer);
					((ListView)sender).SelectedItem = null; // de-select the row

				}
			};

			listVideo.RefreshCommand = new Command(() =>
			{
				Thread threadRefresh = new Thread(() => 
					{
						try {
							// on récupère la liste
							videoTYItems = Utils.GetViedoListDigiteka(urlRestBuilder.ToString());		
						} catch (Exception ex) {
							// Offline or a server error: the list shown stays, and so does its page.
							Console.WriteLine ("Exception VideoPage: " + ex.Message);
							Device.BeginInvokeOnMainThread (() => listVideo.IsRefreshing = false);
							return;
						}

						// En MainUIThread on génére l'affichage
						Xamarin.Forms.Device.BeginInvokeOnMainThread (() =>
							{
								// The list holds the first page again, so "Voir plus" goes on from the second.
								page = 1;
								// Reset to null first so the list rebinds even when given the same
								// List instance, which raises no change events.
								listVideo.ItemsSource = null;
								listVideo.ItemsSource = videoTYItems;
								listVideo.IsRefreshing = false;
							}
						);
					});
				threadRefresh.Start();
			});

			next.Clicked += (object sender, EventArgs e) =>
			{ 
				// The waiting state lasts until the new page is merged on the main thread.
				IsWaiting = true;
				// Counted here, on the main thread, so that two quick taps ask for two different pages.
				int nextPage = ++page;

				Thread threadNext = new Thread (() =>  {

					// A copy, so the shared base builder never holds a page number.
					StringBuilder restUrlLocalBuilder = new StringBuilder (urlRestBuilder.ToString ());
					restUrlLocalBuilder.Append (nextPage);	
					// Starts empty so a failed fetch appends nothing.
					List<VideoItem> videoTYItemsComplete = new List<VideoItem> ();
					try {
						videoTYItemsComplete = Utils.GetViedoListDigiteka (restUrlLocalBuilder.ToString ());	
					} catch (Exception ex) {
						// Offline or a server error: the page isn't loaded, and the next tap asks for it again.
						Console.WriteLine ("Exception VideoPage: " + ex.Message);
						Device.BeginInvokeOnMainThread (() => page--);
					}

					Device.BeginInvokeOnMainThread (() => {
						// Added on the main thread, which shows the list.
						videoTYItems.AddRange (videoTYItemsComplete);
						listVideo.ItemsSource = null;
						listVideo.ItemsSource = videoTYItems;
						IsWaiting = false;
					});
				});
				threadNext.Start ();

			};

		}

		/// <summary>
		/// Sortable "s" format followed by "Z". The value isn't converted, so it must already be in
		/// UTC for the suffix to hold.
		/// </summary>
		private string dateFormatYTAPI(DateTime dateTime)
		{
			string docDateForm = string.Format("{0:s}", dateTime) + "Z";
			return docDateForm;
		}

	}

}
