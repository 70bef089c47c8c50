/*
 * Builds a cell whose row shows an image and then the title. Both are bound by name to the row's
 * item, so that item needs Title and IconSource properties.
 */
using Xamarin.Forms;

namespace ValreLix
{
	/// <summary>
	/// A list row: the item's IconSource image, then its Title.
	/// </summary>
	class TemplateListView : ViewCell
	{
		public TemplateListView()
		{
			Label titleLabel = new Label()
			{
				TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX),
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			titleLabel.SetBinding(Label.TextProperty, "Title");

			// The width is Constants.ROW_HEIGHT times App.Density divided by
			// Constants.SIXTEEN_NINTH, which gives the image the same width in every row.
			Image image = new Image()
			{
				Aspect = Aspect.AspectFill,
				WidthRequest = Constants.ROW_HEIGHT * App.Density / Constants.SIXTEEN_NINTH
			};
			image.SetBinding(Image.SourceProperty, "IconSource");

			StackLayout stackLayout = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10, 0, 0, 0)
			};

			stackLayout.Children.Add(image);
			stackLayout.Children.Add(titleLabel);
			View = stackLayout;
		}
	}
}
