// Stand-in of the Android renderers: no page is drawn; whenever the main loop is idle after what the
// visible page shows has changed, the page is written to the console as text. Touches come as commands
// (Execute): tap TEXT, slide N, refresh, back, offline, online.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using HtmlAgilityPack;
using Plugin.Connectivity;

namespace Xamarin.Forms.Platform.Android
{
	public static class Screen
	{
		static Application app;
		static string shown;

		internal static void Show (Application application)
		{
			if (app == null)
				MainThread.Idle += Refresh;
			app = application;
			shown = null;
			Page current = app.MainPage;
			current?.SendAppearing ();
			app.PropertyChanged += (sender, e) => {
				if (sender != app || e.PropertyName != nameof (Application.MainPage) || app.MainPage == current)
					return;
				current?.SendDisappearing ();
				current = app.MainPage;
				current?.SendAppearing ();
			};
		}

		// The modal page on top, else the main page.
		static Page Root => app?.MainPage?.Navigation.ModalStack.LastOrDefault () ?? app?.MainPage;

		static void Refresh ()
		{
			// As the renderers would, each element gets its platform and the visible page is laid out
			// on the whole screen.
			var root = Root;
			if (root != null) {
				foreach (var element in Tree (root))
					platformEnabled.SetValue (element, true);
				var screen = new Rectangle (Point.Zero, Device.Info.ScaledScreenSize);
				if (root is FlyoutPage shell)
					((IFlyoutPageController) shell).FlyoutBounds = ((IFlyoutPageController) shell).DetailBounds = screen;
				root.Layout (screen);
				foreach (var element in Tree (root)) {
					(element as Page)?.ForceLayout ();
					(element as Layout)?.ForceLayout ();
				}
			}
			var text = string.Join (Environment.NewLine, new Snapshot ().Lines);
			if (text != shown)
				Console.WriteLine (shown = text);
		}

		static readonly PropertyInfo platformEnabled = typeof (VisualElement).GetProperty ("IsPlatformEnabled");

		static IEnumerable<Element> Tree (Element element)
		{
			return new [] { element }.Concat (((IElementController) element).LogicalChildren.SelectMany (Tree));
		}

		public static void Execute (string command)
		{
			var words = command.Trim ().Split (new [] { ' ' }, 2);
			var argument = words.Length > 1 ? words [1].Trim () : "";
			Func<Snapshot, Action> find;
			switch (words [0]) {
			case "":
				return;
			case "tap":
				find = screen => screen.Find (argument);
				break;
			case "slide":
				// Sets the first slider's Value directly, even when the slider is disabled, and
				// raises neither DragStarted nor DragCompleted; on Android a disabled slider does
				// not move, and a drag raises both events.
				find = screen => screen.Sliders.Select (s => (Action) (() => s.Value = double.Parse (argument))).FirstOrDefault ();
				break;
			case "refresh":
				find = screen => screen.Lists.Where (l => l.IsPullToRefreshEnabled).Select (l => (Action) l.BeginRefresh).FirstOrDefault ();
				break;
			case "back":
				find = screen => Back;
				break;
			case "offline":
			case "online":
				find = screen => () => CrossConnectivity.Current.SetConnected (words [0] == "online");
				break;
			default:
				Console.WriteLine ("unknown command: " + command);
				return;
			}
			// A tap waits for what it touches to show.
			var until = DateTime.Now.AddSeconds (words [0] == "tap" ? 10 : 0);
			while (!MainThread.Invoke (() => Touch (find (new Snapshot ())))) {
				if (DateTime.Now >= until) {
					Console.WriteLine ("{0}: nothing on screen {1}", words [0], argument);
					return;
				}
				Thread.Sleep (100);
			}
		}

		static bool Touch (Action touch)
		{
			touch?.Invoke ();
			return touch != null;
		}

		// The back button: the visible page handles it, else the modal page closes.
		static void Back ()
		{
			var navigation = app.MainPage.Navigation;
			if (!Root.SendBackButtonPressed ()) {
				if (navigation.ModalStack.Count > 0)
					navigation.PopModalAsync ();
				else
					Console.WriteLine ("back: the app goes to the background");
			}
		}

		static void Navigate (WebView webView, string url)
		{
			// Only Navigating is raised, and a page that is not cancelled is shown by changing
			// Source; the Navigated event, which Android's web view raises once a page loads,
			// never comes.
			var args = new WebNavigatingEventArgs (WebNavigationEvent.NewPage, webView.Source, url);
			((IWebViewController) webView).SendNavigating (args);
			if (!args.Cancel)
				webView.Source = url;
		}

		// What the visible page shows, and what a finger can touch on it.
		class Snapshot
		{
			public readonly List<string> Lines = new List<string> ();
			public readonly List<ListView> Lists = new List<ListView> ();
			public readonly List<Slider> Sliders = new List<Slider> ();
			readonly List<KeyValuePair<string, Action>> targets = new List<KeyValuePair<string, Action>> ();
			bool visible = true;

			public Snapshot ()
			{
				var page = Root;
				if (page == null)
					return;
				var toolbar = new List<ToolbarItem> ();
				var tabs = "";
				FlyoutPage shell = null;
				while (true) {
					toolbar.AddRange (page.ToolbarItems);
					if (page is FlyoutPage master) {
						shell = master;
						page = master.Detail;
					} else if (page is NavigationPage navigation)
						page = navigation.CurrentPage;
					else if (page is TabbedPage tabbed) {
						tabs = "tabs: " + string.Join (" | ", tabbed.Children.Select (c => c == tabbed.CurrentPage ? "*" + c.Title + "*" : c.Title));
						foreach (var child in tabbed.Children)
							Target (child.Title, () => tabbed.CurrentPage = child);
						page = tabbed.CurrentPage;
					} else
						break;
				}
				var title = string.IsNullOrEmpty (page.Title) ? (NavigationPage.GetTitleIconImageSource (page) as FileImageSource)?.File ?? page.GetType ().Name : page.Title;
				Lines.Add ("=== " + title + (page.IsBusy ? " (busy)" : "") + " ===");
				if (toolbar.Count > 0)
					Lines.Add ("toolbar: " + string.Join (" ", toolbar.Select (t => "[" + t.Text + "]")));
				foreach (var item in toolbar)
					Target (item.Text, ((IMenuItemController) item).Activate);
				if (tabs != "")
					Lines.Add (tabs);
				Walk (page, null);
				// The side menu is reachable from every page of the shell.
				visible = false;
				if (shell != null)
					Walk (shell.Flyout, null);
			}

			public Action Find (string text)
			{
				return targets.FirstOrDefault (t => t.Key == text).Value
					?? targets.FirstOrDefault (t => t.Key != null && t.Key.Contains (text)).Value;
			}

			void Target (string key, Action touch)
			{
				if (!string.IsNullOrEmpty (key) && touch != null)
					targets.Add (new KeyValuePair<string, Action> (key, touch));
			}

			void Add (string line, Action touch, params string [] keys)
			{
				if (visible && !string.IsNullOrEmpty (line))
					Lines.Add (line);
				foreach (var key in keys.Length > 0 ? keys : new [] { line })
					Target (key, touch);
			}

			void Walk (Element element, Action touch)
			{
				if (element == null || element is VisualElement v && !v.IsVisible)
					return;
				// The first tap recognizer fires on every touch, whatever its
				// NumberOfTapsRequired; Android fires a recognizer only after that many taps.
				var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer> ().FirstOrDefault ();
				if (tap != null)
					touch = () => tap.SendTapped ((View) element);
				switch (element) {
				case Label label:
					Add (label.Text, touch);
					break;
				case Button button:
					var text = string.IsNullOrEmpty (button.Text) ? Source (button.ImageSource) : button.Text;
					Add ("[" + text + "]", ((IButtonController) button).SendClicked, text);
					break;
				case Image image:
					Add ("image: " + Source (image.Source), touch, Source (image.Source));
					break;
				case Slider slider:
					Sliders.Add (slider);
					Add ($"slider: {slider.Value} ({slider.Minimum}-{slider.Maximum}){(slider.IsEnabled ? "" : " disabled")}", null);
					break;
				case BoxView box when box.WidthRequest >= 1 && box.HeightRequest >= 1:
					Add (box.Opacity < 1 ? "○" : "●", touch);
					break;
				case WebView webView:
					Web (webView);
					break;
				case ListView list:
					List (list);
					break;
				case TableView table:
					var model = ((ITableViewController) table).Model;
					for (int s = 0; s < model.GetSectionCount (); s++) {
						Add ("-- " + model.GetSectionTitle (s) + " --", null);
						for (int r = 0; r < model.GetRowCount (s); r++) {
							int section = s, row = r;
							Cell (model.GetCell (s, r), () => model.RowSelected (section, row));
						}
					}
					break;
				// A finger scrolls to a view of a horizontal scroll view before it touches it.
				case Layout<View> content when content.Parent is ScrollView scroll && scroll.Orientation == ScrollOrientation.Horizontal:
					foreach (var child in content.Children)
						Walk (child, touch == null ? touch : () => {
							((IScrollViewController) scroll).SetScrolledPosition (child.X, 0);
							touch ();
						});
					break;
				case StackLayout stack when stack.Orientation == StackOrientation.Horizontal:
					var first = Lines.Count;
					foreach (var child in stack.Children)
						Walk (child, touch);
					var line = string.Join (" ", Lines.Skip (first));
					Lines.RemoveRange (first, Lines.Count - first);
					Add (line, null);
					break;
				default:
					foreach (var child in ((IElementController) element).LogicalChildren)
						Walk (child, touch);
					break;
				}
			}

			void List (ListView list)
			{
				Lists.Add (list);
				var controller = (IListViewController) list;
				Walk (controller.HeaderElement, null);
				ITemplatedItemsList<Cell> items = list.TemplatedItems;
				var groups = list.IsGroupingEnabled ? Enumerable.Range (0, items.Count).Select (items.GetGroup) : new [] { items };
				int g = 0;
				foreach (var group in groups) {
					if (list.IsGroupingEnabled)
						Cell (group.HeaderContent, null);
					for (int i = 0; i < group.Count; i++) {
						int groupIndex = g, index = i;
						var cell = group [i];
						Cell (cell, () => controller.NotifyRowTapped (groupIndex, index, cell));
					}
					g++;
				}
				Walk (controller.FooterElement, null);
			}

			void Cell (Cell cell, Action touch)
			{
				switch (cell) {
				case SwitchCell switchCell:
					Add (switchCell.Text + (switchCell.On ? " [on]" : " [off]"), () => switchCell.On = !switchCell.On, switchCell.Text);
					break;
				case TextCell textCell:
					Add (string.Join (" / ", new [] { textCell.Text, textCell.Detail }.Where (t => !string.IsNullOrEmpty (t))), touch, textCell.Text, textCell.Detail);
					break;
				case ViewCell viewCell:
					Walk (viewCell.View, touch);
					break;
				}
			}

			void Web (WebView webView)
			{
				// An address is only written out and never loaded, where Android's web view loads
				// and shows the page.
				if (webView.Source is UrlWebViewSource url) {
					Add ("web page: " + url.Url, null);
					return;
				}
				var html = new HtmlDocument ();
				html.LoadHtml ((webView.Source as HtmlWebViewSource)?.Html ?? "");
				foreach (var style in html.DocumentNode.Descendants ("style").ToList ())
					style.Remove ();
				Add (Clean (html.DocumentNode.InnerText), null);
				foreach (var image in html.DocumentNode.Descendants ("img"))
					Add ("image: " + image.GetAttributeValue ("src", "").Trim (), null);
				foreach (var link in html.DocumentNode.Descendants ("a").GroupBy (a => a.GetAttributeValue ("href", ""))) {
					var text = Clean (string.Join (" ", link.Select (a => a.InnerText)));
					var href = link.Key;
					Add ("link: " + text + " -> " + href, () => Navigate (webView, href), href, text);
				}
			}

			static string Clean (string text) => Regex.Replace (HtmlEntity.DeEntitize (text), @"\s+", " ").Trim ();

			static string Source (ImageSource source)
			{
				return (source as FileImageSource)?.File ?? (source as UriImageSource)?.Uri?.ToString () ?? "";
			}
		}
	}
}
