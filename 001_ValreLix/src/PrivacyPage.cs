/*
 * Shows the privacy policy as a web page: the constructor sets the title, title icon and
 * background colour, then puts a WebView that fills and expands into a StackLayout, which becomes
 * the page content.
 */
using Xamarin.Forms;

namespace ValreLix
{
    public class PrivacyPage : ContentPage
    {
        WebView webView;
        StackLayout layoutView;

        public PrivacyPage()
        {
            NavigationPage.SetTitleIcon(this, "titleIcon.png");
            BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);
            Title = "Politique de confidentialité";

            webView = new WebView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            webView.Source = "https://corporate.example/politique-de-confidentialite-de-l-application.html";

            layoutView = new StackLayout();
            layoutView.Children.Add(webView);

            Content = layoutView;
        }
    }
}
