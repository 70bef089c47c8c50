/*
 * Shows a loading view first, then replaces it with a web view of a library page, wrapped by
 * Utils.getLayoutDFPPub.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ValreLix
{
	public class MagazinePage: ContentPage
	{
		WebView webView;

		public MagazinePage()
		{
			NavigationPage.SetTitleIcon(this, "titleIcon.png");
			BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);
			Title = "Librairie";

			webView = new WebView ();

			Task.Run (()=>(webView.Source = "http://reader.example/bibliotheque/YOUR_LIBRARY_ID/")).ContinueWith ((antecedent) => {
				// Content is changed on the UI thread, so the swap away from the loading view is
				// posted there.
				Device.BeginInvokeOnMainThread(()=>{
					Content = Utils.getLayoutDFPPub (webView);
				});
			});
			Content = Utils.loadingPage();
		}
	}
}
