/*
 * An item view that stacks a centred bold title above an aspect-fit image, with text, image source
 * and image height bound to Title, IconSource and HeightRequestImage on the BindingContext.
 */
using Xamarin.Forms;


namespace ValreLix
{
    public class templateImageUne : ContentView
    {
        public templateImageUne ()
        {
            var titleLabel = new Label {
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX), FontSize=Device.GetNamedSize(NamedSize.Small, typeof(Label)),FontAttributes=FontAttributes.Bold
            };
            if (App.isTablet) {
                // On tablets the small named size is multiplied by COEF_TITRE_UNE_TABLET,
                // replacing the size set in the initializer.
                titleLabel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)) * Constants.COEF_TITRE_UNE_TABLET;
            }
            var icon = new Image {
                Aspect=Aspect.AspectFit
            };
            icon.SetBinding(Image.HeightRequestProperty, "HeightRequestImage");
            icon.SetBinding(Image.SourceProperty, "IconSource");
            titleLabel.SetBinding(Label.TextProperty, "Title");
            // CenterAndExpand centres the title and image vertically in whatever space the parent
            // gives.
            var layout = new StackLayout {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            layout.Children.Add(titleLabel);
            layout.Children.Add(icon);
            Content = layout;
        }
    }

}
