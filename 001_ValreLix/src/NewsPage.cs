using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;

#if __MOBILE__
using TextAlignment = Xamarin.Forms.TextAlignment;
#endif

namespace ValreLix
{
    public class NewsPage : ContentPage
    {
        public RelativeLayout createNewsPage()
        {
            BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);
            var layout = new StackLayout();

            layout.Children.Add(createBlocUne());
            layout.Children.Add(createBlocThematicClassification());
            layout.Children.Add(createBlocVideo(4));
            return Utils.getLayoutDFPPub(layout);
        }

        private StackLayout createBlocUne()
        {
            var relatedImageWidth = (App.ScreenWidth - 40) / 3;
            var relatedImageHeight = relatedImageWidth * Constants.SIXTEEN_NINTH;
            var relatedLabelText = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            if (App.isTablet)
            {
                relatedLabelText = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            }

            List<GarreviaItem> result = new ListNews().getListNews("alune", 1, 1);

            var imagerelated1 = new Image { Aspect = Aspect.Fill };
            imagerelated1.Source = result[1].IconSource;
            imagerelated1.HeightRequest = relatedImageHeight;

            var labelRelated1 = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                Text = result[1].Title,
                TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX),
                FontSize = relatedLabelText
            };

            TapGestureRecognizer tapGestureRecognizer1 = new TapGestureRecognizer();
            tapGestureRecognizer1.Tapped += async (s, e) =>
            {
                await Navigation.PushAsync(new GarreviaArticlePage(result[1]));
                return;
            };

            imagerelated1.GestureRecognizers.Add(tapGestureRecognizer1);
            labelRelated1.GestureRecognizers.Add(tapGestureRecognizer1);

            var imagerelated2 = new Image { Aspect = Aspect.Fill };
            imagerelated2.Source = result[2].IconSource;
            imagerelated2.HeightRequest = relatedImageHeight;

            var labelRelated2 = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                Text = result[2].Title,
                TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX),
                FontSize = relatedLabelText
            };

            TapGestureRecognizer tapGestureRecognizer2 = new TapGestureRecognizer();
            tapGestureRecognizer2.Tapped += async (s, e) =>
            {
                await Navigation.PushAsync(new GarreviaArticlePage(result[2]));
                return;
            };

            imagerelated2.GestureRecognizers.Add(tapGestureRecognizer2);
            labelRelated2.GestureRecognizers.Add(tapGestureRecognizer2);


            var imagerelated3 = new Image { Aspect = Aspect.Fill };
            imagerelated3.Source = result[3].IconSource;
            imagerelated3.HeightRequest = relatedImageHeight;

            var labelRelated3 = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                Text = result[3].Title,
                TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX),
                FontSize = relatedLabelText
            };

            TapGestureRecognizer tapGestureRecognizer3 = new TapGestureRecognizer();
            tapGestureRecognizer3.Tapped += async (s, e) =>
            {
                await Navigation.PushAsync(new GarreviaArticlePage(result[3]));
                return;
            };

            imagerelated3.GestureRecognizers.Add(tapGestureRecognizer3);
            labelRelated3.GestureRecognizers.Add(tapGestureRecognizer3);

            #region ListCarousel
            /****************************************
             * Création du Carousel pour les news à la une
             ****************************************/
            List<GarreviaItem> lisNewsUne = new ListNews().getListNews(result[0].Site, 4, 1);

            int _count = 0;
            foreach (GarreviaItem Item in lisNewsUne)
            {
                if (result[0].Equals(Item) || _count == lisNewsUne.Count - 1)
                {
                    lisNewsUne.RemoveAt(_count);
                    break;
                }
                _count++;
            }

            lisNewsUne.Insert(0, result[0]);
            var switcher_viewModel = new SwitcherPageViewModel(lisNewsUne);
            this.BindingContext = switcher_viewModel;

            var pagesCarousel = CreatePagesCarousel();
            var carouselStack = new StackLayout();
            carouselStack.Children.Add(CreatePagerIndicators());


            /****************************************
            * Fin Création du Carousel pour les news à la une
            ****************************************/
            #endregion

            pagesCarousel._stack.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    await Navigation.PushAsync(new GarreviaArticlePage(lisNewsUne[pagesCarousel.SelectedIndex]));
                })
            });

            var labelRelatedHeight = relatedImageWidth * Constants.COEF_LABEL_PORT_MOBILE;

            if (App.ScreenWidth > App.ScreenHeight)
            {
                if (App.isTablet)
                {
                    labelRelatedHeight = (relatedImageWidth / Constants.COEF_LABEL_LAND_TABLET);
                }
                else
                {
                    labelRelatedHeight = (relatedImageWidth / Constants.COEF_LABEL_LAND_MOBILE);
                }


                for (int _i = 0; _i < lisNewsUne.Count; _i++)
                {
                    lisNewsUne[_i].HeightRequestImage = (App.ScreenHeight / 2);
                }

                pagesCarousel.WidthRequest = (lisNewsUne[0].HeightRequestImage / Constants.SIXTEEN_NINTH);
                pagesCarousel.TranslationX = ((App.ScreenWidth - pagesCarousel.WidthRequest) / 2);
            }
            else
            {
                if (App.isTablet)
                {
                    labelRelatedHeight = (relatedImageWidth / Constants.COEF_LABEL_PORT_TABLET);
                }


                pagesCarousel.WidthRequest = (App.ScreenWidth - 20);
                pagesCarousel.TranslationX = 10;

                for (int _i = 0; _i < lisNewsUne.Count; _i++)
                {
                    lisNewsUne[_i].HeightRequestImage = (pagesCarousel.WidthRequest * Constants.SIXTEEN_NINTH);
                }
            }



            labelRelated1.HeightRequest = labelRelatedHeight;
            labelRelated2.HeightRequest = labelRelatedHeight;
            labelRelated3.HeightRequest = labelRelatedHeight;


            var gridNews = new RelativeLayout();
            gridNews.Children.Add(pagesCarousel,
                null,
                Constraint.Constant(0),
                null,
                null);




            gridNews.Children.Add(carouselStack,
                            Constraint.Constant(0),
                            Constraint.RelativeToView(pagesCarousel, (parent, sibling) =>
                            {
                                return (sibling.Height - (sibling.Height / 10));
                            }),
                            Constraint.RelativeToParent((parent) => {
                                return parent.Width;
                            }),
                            Constraint.Constant(18)
                            ); ;

            var stackImageRelated1 = new StackLayout();
            stackImageRelated1.Children.Add(imagerelated1);
            stackImageRelated1.Children.Add(labelRelated1);



            var stackImageRelated2 = new StackLayout();
            stackImageRelated2.Children.Add(imagerelated2);
            stackImageRelated2.Children.Add(labelRelated2);


            var stackImageRelated3 = new StackLayout();
            stackImageRelated3.Children.Add(imagerelated3);
            stackImageRelated3.Children.Add(labelRelated3);

            var boxview1 = new BoxView { Color = Constants.COLOR_SEPARATOR, WidthRequest = Constants.WIDTH_SEPARATOR };

            var boxview2 = new BoxView { Color = Constants.COLOR_SEPARATOR, WidthRequest = Constants.WIDTH_SEPARATOR };

            var gridRelatedImage = new RelativeLayout();

            gridRelatedImage.Children.Add(stackImageRelated1, Constraint.Constant(10), null,
            Constraint.RelativeToParent((parent) =>
            {
                return ((parent.Width - 20) / 3) - 5;
            }),
            null);

            gridRelatedImage.Children.Add(boxview1,
                    Constraint.RelativeToView(stackImageRelated1, (parent, sibling) =>
                    {
                        return (sibling.Width + sibling.X + 5) - 0.375;
                    }),
                   null,
                  null,
                  Constraint.RelativeToView(stackImageRelated1, (parent, sibling) =>
                  {
                      return (sibling.Height);
                  }));

            gridRelatedImage.Children.Add(stackImageRelated2,
                    Constraint.RelativeToView(boxview1, (parent, sibling) =>
                    {
                        return (sibling.Width + sibling.X + 5) - 0.375;
                    }),
                   null,
                   Constraint.RelativeToParent((parent) =>
                   {
                       return ((parent.Width - 20) / 3) - 5;
                   }),
                  null);


            gridRelatedImage.Children.Add(boxview2,
                    Constraint.RelativeToView(stackImageRelated2, (parent, sibling) =>
                    {
                        return (sibling.Width + sibling.X + 5) - 0.375;
                    }),
                   null,
                  null,
                  Constraint.RelativeToView(stackImageRelated1, (parent, sibling) =>
                  {
                      return (sibling.Height);
                  }));

            gridRelatedImage.Children.Add(stackImageRelated3,
                        Constraint.RelativeToView(boxview2, (parent, sibling) =>
                        {
                            return (sibling.Width + sibling.X + 5) - 0.375;
                        }),
                       null,
                       Constraint.RelativeToParent((parent) =>
                {
                    return ((parent.Width - 20) / 3) - 5;
                }),
                      null);

            var boxview3 = new BoxView { Color = Constants.COLOR_SEPARATOR, HeightRequest = Constants.WIDTH_SEPARATOR };


            gridNews.Children.Add(boxview3,
                       Constraint.Constant(10),
                       Constraint.RelativeToView(pagesCarousel, (parent, sibling) =>
                       {
                           return (sibling.Height + sibling.Y + 5);
                       }),
                       Constraint.RelativeToParent((parent) => {
                           return parent.Width - 20;
                       }),
                       null);


            gridNews.Children.Add(gridRelatedImage,
                    null,
                    Constraint.RelativeToView(boxview3, (parent, sibling) =>
                    {
                        return (sibling.Height + sibling.Y + 5);
                    }),
                    null,
                    null);

            this.SizeChanged += (object sender, EventArgs e) =>
            {
                var screenWidth = Utils.getScreenWidth();
                var screenHeight = Utils.getScreenHeight();

                relatedImageWidth = (screenWidth - 40) / 3;
                relatedImageHeight = relatedImageWidth * Constants.SIXTEEN_NINTH;

                if (screenWidth > screenHeight)
                {
                    if (App.isTablet)
                    {
                        labelRelatedHeight = (relatedImageWidth / Constants.COEF_LABEL_LAND_TABLET);
                    }
                    else
                    {
                        labelRelatedHeight = (relatedImageWidth / Constants.COEF_LABEL_LAND_MOBILE);
                    }

                    for (int _i = 0; _i < lisNewsUne.Count; _i++)
                    {
                        lisNewsUne[_i].HeightRequestImage = (screenHeight / 2);
                    }

                    pagesCarousel.WidthRequest = (lisNewsUne[0].HeightRequestImage / Constants.SIXTEEN_NINTH);
                    pagesCarousel.TranslationX = ((screenWidth - pagesCarousel.WidthRequest) / 2);
                }
                else
                {
                    if (App.isTablet)
                    {
                        labelRelatedHeight = (relatedImageWidth / Constants.COEF_LABEL_PORT_TABLET);
                    }
                    else
                    {
                        labelRelatedHeight = (relatedImageWidth * Constants.COEF_LABEL_PORT_MOBILE);
                    }

                    pagesCarousel.WidthRequest = (screenWidth - 20);
                    pagesCarousel.TranslationX = 10;

                    for (int _i = 0; _i < lisNewsUne.Count; _i++)
                    {
                        lisNewsUne[_i].HeightRequestImage = (pagesCarousel.WidthRequest * Constants.SIXTEEN_NINTH);
                    }
                }


                imagerelated1.HeightRequest = relatedImageHeight;
                imagerelated2.HeightRequest = relatedImageHeight;
                imagerelated3.HeightRequest = relatedImageHeight;

                labelRelated1.HeightRequest = labelRelatedHeight;
                labelRelated2.HeightRequest = labelRelatedHeight;
                labelRelated3.HeightRequest = labelRelatedHeight;

            };


            var mainLayout = new StackLayout();
            mainLayout.Children.Add(gridNews);

            return mainLayout;
        }


        CarouselLayout CreatePagesCarousel()
        {
            var pages = new CarouselLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(typeof(templateImageUne))
            };

            pages.SetBinding(CarouselLayout.ItemsSourceProperty, "Pages");
            pages.SetBinding(CarouselLayout.SelectedItemProperty, "CurrentPage", BindingMode.TwoWay);
            return pages;
        }

        View CreatePagerIndicators()
        {
            var pagerIndicators = new PagerIndicatorDots
            {
                DotSize = 5,
                DotColor = Color.Black
            };

            pagerIndicators.SetBinding(PagerIndicatorDots.ItemsSourceProperty, "Pages");
            pagerIndicators.SetBinding(PagerIndicatorDots.SelectedItemProperty, "CurrentPage");
            return pagerIndicators;
        }


        private ListView createBlocVideo(int maxResults)
        {
            StringBuilder urlBuilder = new StringBuilder("http://www.ultimedia.com/api/search/search/mode/last/datatype/json/owner_id/");
            urlBuilder.Append("YOUR_ULTIMEDIA_OWNER_ID");
            urlBuilder.Append("/mdtk/");
            urlBuilder.Append(Constants.API_DIGITEKA_MDTK_KEY);
            urlBuilder.Append("/perpage/");
            urlBuilder.Append(maxResults);


            List<VideoItem> lisVideoDigiteka = Utils.GetViedoListDigiteka(urlBuilder.ToString());
            ListView _VideoDigiteka = new VideoYTListView(lisVideoDigiteka);
            _VideoDigiteka.RowHeight = (int)(Math.Ceiling(Constants.ROW_HEIGHT * App.Density));

            Label labelHeader = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Text = "Les dernières vidéos",
                TextColor = Color.FromHex("FBFCFA"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            Image imageHeader = new Image
            {
                Source = ImageSource.FromFile("video.png")
            };

            double headerHeight = (Constants.ROW_HEIGHT * App.Density) * 0.75;


            var stackHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10 * App.Density, 0, 0, 0),
                BackgroundColor = Color.FromHex(Constants.GARREVIA_BLUE_HEX),
                HeightRequest = headerHeight,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                            {
                                imageHeader,
                                labelHeader
                            }
            };

            _VideoDigiteka.Header = stackHeader;

            _VideoDigiteka.HeightRequest = headerHeight + (_VideoDigiteka.RowHeight * lisVideoDigiteka.Count);

            _VideoDigiteka.ItemSelected += async (sender, e) =>
            {
                if (e.SelectedItem != null)
                {
                    CustomPlayerPage fmtPlayer = new CustomPlayerPage();
                    fmtPlayer.IdVideoDigiteka = ((VideoItem)e.SelectedItem).id;
                    await Navigation.PushAsync(fmtPlayer);
                    ((ListView)sender).SelectedItem = null;
                }

            };

            return _VideoDigiteka;
        }

        private ListView createBlocThematicClassification()
        {
            GroupThematicClassification GroupTheme = new GroupThematicClassification("Retraite", "retirement.png");
            GroupThematicClassification GroupTheme1 = new GroupThematicClassification("Impôts", "impot.png");
            GroupThematicClassification GroupTheme2 = new GroupThematicClassification("Patrimoine", "isf.png");
            GroupThematicClassification GroupTheme3 = new GroupThematicClassification("Placements", "placement.png");
            GroupThematicClassification GroupTheme4 = new GroupThematicClassification("Immobilier", "immobilier.png");
            GroupThematicClassification GroupTheme5 = new GroupThematicClassification("Assurance", "assurance.png");
            GroupThematicClassification GroupTheme6 = new GroupThematicClassification("Argent", "credit.png");

            GroupThematicClassification[] ListGroup = new GroupThematicClassification[] { GroupTheme6, GroupTheme1,
                GroupTheme3, GroupTheme, GroupTheme4, GroupTheme5,
                GroupTheme2 };

            List<string> tag = new List<string>();
            tag.Add("toutsurlescredits");
            tag.Add("toutsurlesimpots");
            tag.Add("toutsurlesplacements");
            tag.Add("toutsurlaretraite");
            tag.Add("toutsurlimmobilier");
            tag.Add("toutsurlassurance");
            tag.Add("toutsurlepatrimoine");

            List<GarreviaItem> lstNewsAccueil = new ListNews().getListNews(string.Join(",", tag.ToArray()), Constants.WS_NB_TH_ART, 1);

            int _count = 0;
            foreach (GroupThematicClassification Item in ListGroup)
            {
                for (int _i = _count; _i < _count + Constants.WS_NB_TH_ART; _i++)
                {
                    Item.Add(lstNewsAccueil[_i]);
                }
                _count += Constants.WS_NB_TH_ART;
            }

            var ListView = new ListView
            {
                HasUnevenRows = true,
                IsGroupingEnabled = true,
                GroupDisplayBinding = new Binding("Theme"),
                GroupHeaderTemplate = new DataTemplate(typeof(TemplateGroupThematicClassification)),
                RowHeight = (int)System.Math.Ceiling(Constants.ROW_HEIGHT * App.Density),
                BackgroundColor = Color.Transparent,
                SeparatorColor = Color.FromHex(Constants.LIGHT_GRAY_COLOR_HEX),
                ItemTemplate = new DataTemplate(typeof(TemplateListView)),
                ItemsSource = ListGroup
            };

            ListView.ItemSelected += async (sender, e) =>
            {
                if (e.SelectedItem != null)
                {
                    await Navigation.PushAsync(new GarreviaArticlePage((GarreviaItem)e.SelectedItem));
                    ((ListView)sender).SelectedItem = null;
                }
            };

            ListView.HeightRequest = ((ListView.RowHeight * Constants.WS_NB_TH_ART) + (Constants.ROW_HEIGHT * App.Density * 0.6)) * ListGroup.Length;
            return ListView;
        }

    }

    class GroupThematicClassification : System.Collections.ObjectModel.ObservableCollection<GarreviaItem>
    {
        public string Theme { get; private set; }
        public string LogoTheme { get; private set; }

        public GroupThematicClassification(string theme, string logoTheme)
        {
            Theme = theme;
            LogoTheme = logoTheme;
        }
    }
}
