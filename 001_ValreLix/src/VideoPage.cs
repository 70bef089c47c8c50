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
			BackgroundColor = Color.FromHex("FBFCFA");

			// Retrieve Data from digiteka Api
			StringBuilder urlRestBuilder = new StringBuilder("http://www.ultimedia.com/api/search/search/mode/last/datatype/json/owner_id/");
			urlRestBuilder.Append("YOUR_OWNER_ID");
			urlRestBuilder.Append("/mdtk/");
			urlRestBuilder.Append(Constants.API_DIGITEKA_MDTK_KEY);
			urlRestBuilder.Append("/perpage/");
			urlRestBuilder.Append(10);
			urlRestBuilder.Append("/page/");

			List<VideoItem> videoTYItems = new List<VideoItem>();


			VideoYTListView listVideo = new VideoYTListView(videoTYItems);

			int page = 1;

			Button next = new Button();
			next.Text = "Voir plus";

			listVideo.Footer = next;

			listVideo.IsPullToRefreshEnabled = true;

			Thread thread = new Thread(() => {
				videoTYItems = Utils.GetViedoListDigiteka (urlRestBuilder.ToString());		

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
						// on récupère la liste
						videoTYItems = Utils.GetViedoListDigiteka(urlRestBuilder.ToString());		

						// En MainUIThread on génére l'affichage
						Xamarin.Forms.Device.BeginInvokeOnMainThread (() =>
							{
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
				IsWaiting = true;

				Thread threadNext = new Thread (() =>  {

					StringBuilder restUrlLocalBuilder = new StringBuilder (urlRestBuilder.ToString ());
					restUrlLocalBuilder.Append (++page);	
					List<VideoItem> videoTYItemsComplete = Utils.GetViedoListDigiteka (restUrlLocalBuilder.ToString ());	

					videoTYItems.AddRange (videoTYItemsComplete);

					Device.BeginInvokeOnMainThread (() => {
						listVideo.ItemsSource = null;
						listVideo.ItemsSource = videoTYItems;
						IsWaiting = false;
					});
				});
				threadNext.Start ();

			};

		}

		private string dateFormatYTAPI(DateTime dateTime)
		{
			string docDateForm = string.Format("{0:s}", dateTime) + "Z";
			return docDateForm;
		}

	}

}
