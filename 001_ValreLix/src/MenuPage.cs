/*
 * Builds the navigation menu. Each MenuItem carries a title, an optional service code, an icon and
 * the type of page it stands for. MenuListData fills a fixed list of eleven entries in display
 * order. MenuListView shows them as image cells bound to Title and IconSource, and MenuPage places
 * that list, with a "Menu" header, as its content.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ValreLix
{
	/// <summary>
	/// WS_code is left null for entries that don't open an GarreviaListPage.
	/// </summary>
	public class MenuItem
	{
		public string Title { get; set; }

		public string WS_code {
			get;
			set;
		}

		public ImageSource IconSource { get; set; }

		public Type TargetType { get; set; }
	}

	public class MenuListData : List<MenuItem>
	{
		/// <summary>
		/// The order of the Add calls is the order of the rows, since the list view shows
		/// ItemsSource as given.
		/// </summary>
		public MenuListData()
		{
			Add(new MenuItem()
			{
				Title = "À la Une",
				IconSource = "home.png",
				TargetType = typeof(HomePage),
			});

			// This entry has the same TargetType as the first one and no WS_code, so TargetType
			// alone does not tell the two apart.
			Add(new MenuItem()
			{
				Title = "TV",
				IconSource = "video.png",
				TargetType = typeof(HomePage)
			});

			// The title and icon are literals equal to TITLE_CREDIT and IMG_CREDIT, so changing
			// those constants does not change this entry.
			Add(new MenuItem()
			{
				Title = "Argent",
				WS_code = Constants.WS_CREDIT,
				IconSource = "credit.png",
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = "Impôts",
				WS_code = Constants.WS_IMPOT,
				IconSource = "impot.png",
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = "Placements",
				WS_code = Constants.WS_PLACEMENT,
				IconSource = "placement.png",
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = Constants.TITLE_RETRAITE,
				WS_code = Constants.WS_RETRAITE,
				IconSource = Constants.IMG_RETRAITE,
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = "Immobilier",
				WS_code = Constants.WS_IMMOBILIER,
				IconSource = "immobilier.png",
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = "Assurance",
				WS_code = Constants.WS_ASSURANCE,
				IconSource = "assurance.png",
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = Constants.TITLE_PATRIMOINE,
				WS_code = Constants.WS_PATRIMOINE,
				IconSource = Constants.IMG_ISF,
				TargetType = typeof(GarreviaListPage)
			});

			Add(new MenuItem()
			{
				Title = Constants.TITLE_HELP,
				IconSource = Constants.IMG_HELP,
				TargetType = typeof(SettingPage)
			});

			Add(new MenuItem()
			{
				Title = "Politique de confidentialité",
				IconSource = Constants.IMG_PRIVACY,
				TargetType = typeof(PrivacyPage)
			});
		}
	}

	public class MenuListView : ListView
	{
		public MenuListView() : base()
		{
			List<MenuItem> data = new MenuListData();

			ItemsSource = data;
			BackgroundColor = Color.Transparent;

			// Binding TextCell.TextProperty on an ImageCell template works because ImageCell
			// derives from TextCell.
			DataTemplate cell = new DataTemplate(typeof(ImageCell));
			cell.SetBinding(TextCell.TextProperty, "Title");
			cell.SetBinding(ImageCell.ImageSourceProperty, "IconSource");
			ItemTemplate = cell;
		}
	}

	public class MenuPage : ContentPage
	{
		public ListView Menu { get; set; }

		public Image imageMag { get; }

		public MenuPage()
		{
			Icon = Constants.IMG_MENU;
			Title = Constants.TITLE_MENU;
			BackgroundColor = Color.FromHex("333333");
			Menu = new MenuListView();

			var menuLabel = new ContentView
			{
				Padding = new Thickness(10, 36, 0, 5),
				Content = new Label
				{
					TextColor = Color.FromHex("AAAAAA"),
					Text = Constants.TITLE_MENU
				}
			};

			imageMag = new Image()
			{
				Source = ImageSource.FromFile(Constants.IMG_Mag_DEFAULT),
				Aspect = Aspect.Fill,
			};

			// A ListView header scrolls with the rows rather than staying fixed above them.
			Menu.Header = menuLabel;

			Content = Menu;
		}
	}
}
