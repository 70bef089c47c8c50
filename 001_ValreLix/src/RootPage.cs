/*
 * Builds the app's master-detail shell and routes menu choices to detail pages. createRootPage
 * must run first: it stores the shell, the menu page and the menu list in static fields that
 * setSelectItem and Change_menu read later. It applies tablet sizing, adds a settings toolbar
 * button, and wires menu selection and the magazine image tap. It then picks the first detail
 * page: the home page, or a list page for App.Site when the app was opened from a push. Screen
 * size is refreshed on every resize.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
namespace ValreLix
{
    public class RootPage : MasterDetailPage
    {
        /// <summary>
        /// Filled from the menu's ItemsSource in createRootPage; Change_menu picks pages by
        /// position in this list, so the menu order matters.
        /// </summary>
        public static List<MenuItem> menuList;
        public static MenuPage menuPage;
        public static MasterDetailPage mdp;

        public static MasterDetailPage createRootPage()
        {
            if (App.isTablet)
            {
                // Replaces the phone values before any page is built below, so those pages already
                // use the tablet row height, font size and title percentage.
                Constants.ROW_HEIGHT = Constants.ROW_HEIGHT_TABLET;
                Constants.FONT_SIZE_DEFAULT = Constants.FONT_SIZE_DEFAULT_TABLET;
                Constants.TITLE_SIZE_PERCENT = Constants.TITLE_SIZE_PERCENT_TABLET;
            }
            mdp = new MasterDetailPage();
            menuPage = new MenuPage();
            mdp.ToolbarItems.Add(new ToolbarItem
            {
                Text = "Paramètres",
                Order = ToolbarItemOrder.Primary,
                Icon = "setting.png",
                Command = new Command(async () =>
                {
                    // The settings page opens modally in its own navigation page, over the current
                    // detail.
                    await mdp.Navigation.PushModalAsync(Utils.createNavigationPage(new SettingPage()));
                })
            });

            // Runs before the ItemSelected handler is attached on the next lines, so this first
            // selection does not call Change_menu or replace the detail page.
            setSelectItem("À la Une");

            // The cast requires ItemsSource to be a List<MenuItem>.
            menuList = (List<MenuItem>)menuPage.Menu.ItemsSource;

            menuPage.Menu.ItemSelected += Change_menu;

            TapGestureRecognizer garreviaTap = new TapGestureRecognizer();
            // The handler is attached by now, so selecting "Librairie" (index 2) runs Change_menu.
            // That opens the list page for the third menu item and closes the drawer.
            garreviaTap.Tapped += (s, e) =>
            {
                mdp.IsPresented = false;
                setSelectItem("Librairie");
            };
            menuPage.imageMag.GestureRecognizers.Add(garreviaTap);

            mdp.Master = menuPage;

            if (!App.OpenedFromPush)
                mdp.Detail = Utils.createNavigationPage(HomePage.createHomePage());
            else
            {
                // Each known site code opens a list page for a MenuItem built here, not the one
                // from the menu. An unknown code falls back to the home page.
                switch (App.Site)
                {
                    case "toutsurlimmobilier":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Immobilier", WS_code = "toutsurlimmobilier", IconSource = "immobilier.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlesimpots":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Impôts", WS_code = "toutsurlesimpots", IconSource = "impot.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlesplacements":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Placements", WS_code = "toutsurlesplacements", IconSource = "placement.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlaretraite":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Retraite", WS_code = "toutsurlaretraite", IconSource = "retirement.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlescredits":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Argent", WS_code = "toutsurlescredits", IconSource = "credit.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlabanqueenligne":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Banque", WS_code = "toutsurlabanqueenligne", IconSource = "banque.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlassurance":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Assurance", WS_code = "toutsurlassurance", IconSource = "assurance.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    case "toutsurlepatrimoine":
                        mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(new MenuItem { Title = "Patrimoine", WS_code = "toutsurlepatrimoine", IconSource = "isf.png", TargetType = typeof(GarreviaListPage) }));
                        break;

                    default:
                        mdp.Detail = Utils.createNavigationPage(HomePage.createHomePage());
                        break;
                }
            }

            // Keeps the menu beside the detail page in portrait as well as landscape.
            mdp.MasterBehavior = MasterBehavior.SplitOnPortrait;

            mdp.SizeChanged += (sender, e) =>
            {
                App.ScreenWidth = Utils.getScreenWidth();
                App.ScreenHeight = Utils.getScreenHeight();
            };

            return mdp;
        }
        /// <summary>
        /// Maps a title to a fixed menu position: "À la Une" 0, "TV" 1, "Librairie" 2. Any other
        /// title also selects position 0. It assumes the list has at least three items.
        /// </summary>
        public static void setSelectItem(string itemTitle ="À la Une")
        {
            var selectedItemIndex = 0;
            switch (itemTitle)
            {
                case "À la Une":
                    selectedItemIndex = 0;
                    break;
                case "TV":
                    selectedItemIndex = 1;
                    break;
                case "Librairie":
                    selectedItemIndex = 2;
                    break;

            }
            menuPage.Menu.SelectedItem = ((List<MenuItem>)menuPage.Menu.ItemsSource)[selectedItemIndex];
        }

        /// <summary>
        /// Routes by position, not by title. Positions 0 and 1 switch the home page; the last two
        /// open help and privacy; any other opens a list page for the chosen item. Example: with 8
        /// items, 6 is help, 7 is privacy, and 2 to 5 are list pages.
        /// </summary>
        static void Change_menu(object sender, SelectedItemChangedEventArgs e)
        {
            mdp.IsPresented = false;
            MenuItem m = (MenuItem)e.SelectedItem;
            int index = menuList.IndexOf(m);
            if (index == 0 || index == 1)
            {
                HomePage.createHomePage();
                if (index == 0)
                {
                    // changeCurrent returns the page set to show tab 0 or tab 1, which becomes the
                    // new detail.
                    mdp.Detail = Utils.createNavigationPage(HomePage.changeCurrent(0));
                }
                else if (index == 1)
                {
                    mdp.Detail = Utils.createNavigationPage(HomePage.changeCurrent(1));
                }
            }
            else if (index == menuList.Count - 2)
            {
                mdp.Detail = Utils.createNavigationPage(new HelpPage());
            }
            else if (index == menuList.Count - 1)
            {
                mdp.Detail = Utils.createNavigationPage(new PrivacyPage());
            }
            else
            {
                mdp.Detail = Utils.createNavigationPage(new GarreviaListPage(m));
            }
        }
    }

}
