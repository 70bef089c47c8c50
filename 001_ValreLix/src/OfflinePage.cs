/*
 * Builds the page shown when there is no network: a titled screen in the app colours, with a
 * centred message above an offline image, stacked vertically in the middle of the page.
 */
using Xamarin.Forms;

namespace ValreLix
{
	public class OfflinePage : ContentPage
	{
		public OfflinePage()
		{
			NavigationPage.SetTitleIcon(this, "titleIcon.png");
			this.BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);
			this.Title = "Hors connexion";

			Label textContent = new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Text = "ValreLix" + System.Environment.NewLine + "Cette application a besoin de connexion internet pour fonctionner",
				TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX),
				HorizontalTextAlignment = TextAlignment.Center
			};
			Image imgConnection = new Image { Source = "offline.png"};

			// CenterAndExpand on both the stack and the label keeps the message and image near the
			// middle of the screen's height.
			StackLayout layoutContent = new StackLayout{ 
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			layoutContent.Children.Add(textContent);
			layoutContent.Children.Add(imgConnection);
			Content = layoutContent;
		}
	}
}
