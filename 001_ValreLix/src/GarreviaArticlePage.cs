/*
 * Shows one article as generated HTML in a web view, with up to three related articles from the
 * same site and a floating share button. The constructor first shows a loading view, then a
 * background thread fetches the site's article list, removes the current article, builds the
 * markup with font sizes from Settings and hands the finished layout to the main thread. The Html
 * helper encodes titles, dates and URLs before they enter the markup, while the article body is
 * inserted as it stands. OnDisappearing empties the web view once the page leaves.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Net;
using ValreLix.Droid;

namespace ValreLix
{
	public class GarreviaArticlePage : WaitingPage
	{
		/// <summary>
		/// Assigned only when the background thread finishes building the page, so it is null until
		/// then; OnDisappearing checks for that.
		/// </summary>
		WebView webView;

		public GarreviaArticlePage (GarreviaItem garreviaItem)
		{
			NavigationPage.SetTitleIcon (this, "titleIcon.png");
			BackgroundColor = Color.FromHex (Constants.BACKGROUND_COLOR_HEX);
			Title = "";
			Button share = new Button {
				HeightRequest = Constants.SHARE_BT * App.Density,
				WidthRequest = Constants.SHARE_BT * App.Density,
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.Center,
				Image = "social.png"
			};

			// Fetching and string building run off the UI thread; only the final Content
			// assignment goes back through BeginInvokeOnMainThread.
			new System.Threading.Thread (new System.Threading.ThreadStart (() => {


				var listArticle = new List<GarreviaItem> ();
				try {
					listArticle = new ListNews (). getListNews(garreviaItem.Site,4,1);
				} catch (Exception ex) {
					// Offline or a server error: the article shows without related articles.
					Console.WriteLine ("Exception GarreviaArticlePage: " + ex.Message);
				}
				// Finds the current article by Equals; i ends at Count when it is absent. Example:
				// four items with the current one at index 2 give i = 2, so that item is removed
				// and three remain; if it is absent, i = 4 and the last item is dropped instead.
				int i = 0;
				foreach(GarreviaItem item in listArticle){
					if(item.Equals(garreviaItem)){
						break;
					}
					i++;
				}
				// At most three related articles stay; the topic may have fewer.
				if(i >= listArticle.Count){
					if(listArticle.Count > 3){
						listArticle.RemoveAt(listArticle.Count-1);
					}
				}else{
					listArticle.RemoveAt(i);	
				}
				// Each title is encoded once here and reused in the rows below; a missing entry
				// yields an empty string.
				string article1 = listArticle.Count > 0 ? Html (listArticle[0].Title) : "";
				string article2 = listArticle.Count > 1 ? Html (listArticle[1].Title) : "";
				string article3 = listArticle.Count > 2 ? Html (listArticle[2].Title) : "";


				var style = "@media all and (orientation:portrait) {.wrapper { position: relative; width:100%;} .wrapperImage { width: 100%; padding-bottom: 56%; position: relative; }.wrapperImage img { position: absolute; width: 100%; top: 0; left: 0; height: 100%;}} ";

				var btnStyle = " .btn {  border-radius:12px 0 12px 0;   background: #FB9902; text-decoration: none;color: #fff; padding: 12px 6px 12px 6px; border: none; font:bold Verdana; font-size:" + Settings.FontSizeSettings + "px;}.linkstyleBtn{text-decoration: none;color: #fff;}";
				var textStyle = " body,td {  font-size:" + Settings.FontSizeSettings + "px; }  ";
				var width = 100.0;
				// The related-article thumbnails keep a fixed ratio: height is always width times
				// SIXTEEN_NINTH, with width 100 on phones and 170 on tablets.
				var height = width * Constants.SIXTEEN_NINTH;
				if (App.isTablet) {
					// On tablets, every inline font-size attribute opening is stripped from the
					// body, and legend and table cells get the base size times
					// COEF_BOOTOM_ARTICLE_TABLET.
					garreviaItem.Content = garreviaItem.Content.Replace ("style=\"font-size:", "");
					textStyle = " body {  font-size:" + Settings.FontSizeSettings + "px; } legend, td {  font-size:" + (Settings.FontSizeSettings * Constants.COEF_BOOTOM_ARTICLE_TABLET) + "px; }  ";
					width = 170.0;
					height = width * Constants.SIXTEEN_NINTH;
				} else {
					// Only these exact fixed sizes are rewritten; with a setting of 18, h2 becomes
					// 18 and h3 becomes 17.
					garreviaItem.Content = garreviaItem.Content.Replace ("<h2 style=\"font-size: 16;\">", "<h2 style=\"font-size: "+Settings.FontSizeSettings + ";\">");
					garreviaItem.Content = garreviaItem.Content.Replace ("<h3 style=\"font-size: 15;\">", "<h3 style=\"font-size: "+(Settings.FontSizeSettings-1) + ";\">");
				}
				var htmlContent = new HtmlWebViewSource ();
				htmlContent.Html = "<html><head>";
				htmlContent.Html += "<style> " + style + btnStyle + textStyle + ".linkstyle{text-decoration: none;color: #000;}</style></head><body><strong style=\"font-size: "+Constants.TITLE_SIZE_PERCENT+"%;\">";
				htmlContent.Html += Html (garreviaItem.Title) + "</strong><br/><br/>";
				htmlContent.Html += "<center><div class=\"wrapper\"> <div class=\"wrapperImage\"> <img src='"+Html (garreviaItem.UriImage)+"'  /></div></div></center>";
				htmlContent.Html += "<br>Article publié le : " + Html (garreviaItem.Date);

				// The body is appended as raw markup, unlike the encoded title, image and date
				// above.
				htmlContent.Html += garreviaItem.Content;
				// The fieldset and table open only when at least one related article exists; each
				// row links both thumbnail and title to the same URL.
				if (listArticle.Count > 0) {
					htmlContent.Html += "<br/> <fieldset>  <legend>";
					htmlContent.Html += "Articles sur le même thème</legend> <table> <tr><td> <a href=\""+Html (listArticle[0].UrlArticle)+"\"> <img src=' " + Html (listArticle[0].UriImage) + "' width='"+width+"' height='"+height+"' /></a> </td> <td> <a href=\""+Html (listArticle[0].UrlArticle)+"\" class=\"linkstyle\">" + article1 + "</a></td></tr> ";
				}
				if (listArticle.Count > 1) {
					htmlContent.Html += "  <tr><td><a href=\""+Html (listArticle[1].UrlArticle)+"\"> <img src='" + Html (listArticle[1].UriImage) + "'  width='"+width+"' height='"+height+"' /></a></td> <td><a href=\""+Html (listArticle[1].UrlArticle)+"\" class=\"linkstyle\">" + article2 + "</a></td></tr> ";
				}
				if (listArticle.Count > 2) {
					htmlContent.Html += "<tr><td> <a href=\""+Html (listArticle[2].UrlArticle)+"\"> <img src='" + Html (listArticle[2].UriImage) + "'  width='"+width+"' height='"+height+"' /></a> </td> <td><a href=\""+Html (listArticle[2].UrlArticle)+"\" class=\"linkstyle\">" + article3 + "</a></td></tr>";
				}
				webView = new WebView {
					Source = htmlContent,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};


				var layout = new RelativeLayout ();

				layout.Children.Add (webView, Constraint.Constant (0), Constraint.Constant (0), Constraint.RelativeToParent ((parent) => {
					return parent.Width;
				}),
					Constraint.RelativeToParent ((parent) => {
						return parent.Height;
					}));

				// Width and height constraints are null, so the button keeps its requested size
				// and sits 10 units in from the bottom-right corner, above the web view.
				layout.Children.Add (share, Constraint.RelativeToParent ((parent) => {
					return parent.Width - share.WidthRequest - 10;
				}),
					Constraint.RelativeToParent ((parent) => {
						return parent.Height - share.HeightRequest - 10;
					}), null, null);

				layout.HeightRequest = Utils.getHeightPub ();
				Device.BeginInvokeOnMainThread (() => {
					Content = Utils.getLayoutDFPPub (layout);
				});

			})).Start ();


			// The loading view stands in until the background thread replaces Content.
			Content = Utils.loadingPage ();


			share.Clicked += (object sender, EventArgs e) => {
				ShareImplementation si = new ShareImplementation ();
				si.ShareLink (garreviaItem.Title, garreviaItem.Title, garreviaItem.UrlArticle);

			};
		}
		/// <summary>
		/// Convert.ToString turns null into an empty string, and HtmlEncode escapes angle brackets,
		/// ampersands and quotes so values cannot break the surrounding markup.
		/// </summary>
		private static string Html (object value)
		{
			return WebUtility.HtmlEncode (Convert.ToString (value));
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			if (webView != null) {
				// Skipped when the page leaves before the background thread has built the web
				// view.
				webView.Source = "";
			}
		}
		
	}
}
