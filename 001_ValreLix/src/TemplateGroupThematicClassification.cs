/*
 * Draws a group header row on a blue band, with an image bound to LogoTheme beside a bold, light,
 * large label bound to Theme.
 */
using Xamarin.Forms;
using Android.App;

namespace ValreLix
{
	class TemplateGroupThematicClassification : ViewCell
	{
		public TemplateGroupThematicClassification()
		{
			Label thematicLabel = new Label()
			{
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.FromHex("FBFCFA"),
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// The binding path is resolved on the group object that the cell is given as its
			// context.
			thematicLabel.SetBinding(Label.TextProperty, "Theme");

			Image thematicImage = new Image();
			thematicImage.SetBinding(Image.SourceProperty, "LogoTheme");

			// The header is 60% of a normal row's scaled height; for example, a scaled row of 120
			// gives 72.
			Height = Constants.ROW_HEIGHT * App.Density * 0.6;

			StackLayout stackLayout = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10 * App.Density, 0, 0, 0),
				BackgroundColor = Color.FromHex(Constants.GARREVIA_BLUE_HEX)
			};

			stackLayout.Children.Add (thematicImage);
			stackLayout.Children.Add(thematicLabel);
			View = stackLayout;
		}
	}
}
