/*
 * Gathers static helpers shared by the app's pages: a connectivity check and HTTP fetches, parsing
 * of a remote video list and of an HTML page for a magazine cover, push-token registration, ad
 * fetching and ad layout, and small UI builders. The network calls are synchronous WebRequest
 * calls, so they block whichever thread calls them. Some helpers fall back instead of failing: the
 * cover image reverts to a bundled file and the ad lookup returns null, while the JSON helpers let
 * exceptions reach the caller. The screen-size helpers read Android display metrics through
 * Forms.Context.
 */
using System;
using Xamarin.Forms;
using Plugin.Connectivity;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Globalization;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using Plugin.Settings;
using Plugin.Settings.Abstractions;


namespace ValreLix
{
	public static class Utils
	{
		public static bool isConnected()
		{
			return CrossConnectivity.Current.IsConnected;
		}

		/// <summary>
		/// Downloads urlRest synchronously and parses the body; the cast requires the top-level
		/// JSON to be an object, so an array or invalid body throws, as do HTTP errors raised by
		/// GetResponse.
		/// </summary>
		static JObject getJsonObject(String urlRest)
		{
			var request = WebRequest.Create(urlRest);
			request.ContentType = "application/json; charset=utf-8";
			string text = "";
			using (var response = (HttpWebResponse)request.GetResponse())
			{
				var sr = new StreamReader(response.GetResponseStream());
				text = sr.ReadToEnd();
			}
			return (JObject)JsonConvert.DeserializeObject(text);
		}

		/// <summary>
		/// Builds one VideoItem per entry of the response's results array, reading video_id, title,
		/// image_high and creation_date from each.
		/// </summary>
		public static List<VideoItem> GetViedoListDigiteka(string urlRest)
		{
			List<VideoItem> VideosItems = new List<VideoItem>();
			JObject joResponse = Utils.getJsonObject(urlRest);
			JArray ojObjects = (JArray)joResponse["results"];
			foreach (JObject video in ojObjects)
			{
				DateTime result;
				// When creation_date is missing or not in dd-MM-yyyy HH:mm:ss form, TryParseExact
				// leaves result at DateTime.MinValue, so publishedAt shows that default instead of
				// throwing.
				DateTime.TryParseExact((string)video["creation_date"], "dd-MM-yyyy HH:mm:ss", null, DateTimeStyles.None, out result);
				// A missing image_high makes new Uri throw, which aborts the whole list rather
				// than skipping one video.
				VideoItem item = new VideoItem{
					id = (string)video["video_id"],
					publishedAt = String.Format("{0:dd/MM/yyyy}", result),
					Title = (string)video["title"],
					IconSource = ImageSource.FromUri(new Uri((string)video["image_high"]))
				};
				VideosItems.Add(item);
			}
			return VideosItems;
		}

		/// <summary>
		/// Maps a site code to the theme label shown to users; toutsurlisf and toutsurlepatrimoine
		/// share the Patrimoine label.
		/// </summary>
		public static String getTheme(String siteCode)
		{
			switch (siteCode)
			{
				case "toutsurlassurancevie":
					return "Assurance vie";
				case "toutsurlaretraite":
					return "Retraite";
				case "toutsurlasuccession":
					return "Succession";
				case "toutsurlesimpots":
					return "Impôts";
				case "toutsurlisf":
					return "Patrimoine";
				case "toutsurlepatrimoine":
					return "Patrimoine";
				case "toutsurlesplacements":
					return "Placements";
				case "toutsurlimmobilier":
					return "Immobilier";
				case "toutsurlassurance":
					return "Assurance";
				case "toutsurlescredits":
					return "Argent";
				case "toutsurlabanqueenligne":
					return "Banque";
				default:
					return "toutsurlassurancevie";
			}
		}

		/// <summary>
		/// Cuts to len characters and appends an ellipsis, so the result can be len + 3 long:
		/// ("abcdefgh", 5) gives "abcde...", while a string of 5 or fewer characters comes back
		/// unchanged.
		/// </summary>
		public static String substr(String str, int len)
		{
			if (str.Length > len)
			{
				return str.Substring(0,len) + "...";
			}
			return str;
		}

		/// <summary>
		/// Scrapes the library page for the cover of the active slide; any network or parse
		/// exception is logged, and the bundled magdefault.png is returned in that case, as it is
		/// when no matching image is found.
		/// </summary>
		public static ImageSource getImageMag()
		{
			string imageUrl = "";
			ImageSource imageSource;
			try
			{
				//RETRIEVE PAGE HTML
				var request = WebRequest.Create("http://reader.example/bibliotheque/54784cab2f9e2f5b565ca23c/");
				request.ContentType = "text/hmtl; charset=utf-8";
				string text = "";
				using (var response = (HttpWebResponse)request.GetResponse())
				{
					var sr = new StreamReader(response.GetResponseStream());
					text = sr.ReadToEnd();
				}

				//PARSE HTML TO GET IMAGE
				HtmlDocument doc = new HtmlDocument();
				doc.LoadHtml(text);

				foreach (HtmlNode ul in doc.DocumentNode.Descendants("ul"))
				{
					foreach (HtmlAttribute pattr in ul.Attributes)
					{
						// Only the first attribute of each ul is examined: if its value is not
						// slidee the loop moves on to the next ul, otherwise that ul's items are
						// scanned and the attribute loop ends.
						if (pattr.Value != "slidee")
						{
							break;
						}
						foreach (HtmlNode li in ul.Descendants("li"))
						{
							foreach (HtmlAttribute attr in li.Attributes)
							{
								// An li with any attribute valued active contributes its first
								// img; since later matches overwrite imageUrl, the last active
								// item found wins.
								if (attr.Value == "active")
								{
									foreach (HtmlNode img in li.Descendants("img"))
									{
										// The src is treated as a site-relative path and prefixed
										// with the host.
										imageUrl = "http://reader.example" + img.Attributes["src"].Value;
										break;
									}
									break;
								}
							}
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Exception getImageMag: "+ex.StackTrace);
			}
			if (String.IsNullOrEmpty(imageUrl))
			{
				imageSource = ImageSource.FromFile("magdefault.png");
			}
			else
			{
				imageSource = ImageSource.FromUri(new Uri(imageUrl));
			}
			return imageSource;		
		}

		/// <summary>
		/// Tells the push server about this device's token and whether alerts are on. Runs on a
		/// bare thread, so a network failure is written to the console, not thrown.
		/// </summary>
		public static void RegisterToken(string token)
		{
			// The device has no token yet: there is nothing to register.
			if (String.IsNullOrEmpty(token))
			{
				return;
			}
			try
			{
				// The flag is read from Settings.pushSettings at call time, so calling again after
				// a settings change updates the server; the token is escaped because it goes into
				// the query string.
				var request = WebRequest.Create(Constants.URL_PUSH + Uri.EscapeDataString(token) + "&push=" + (Settings.pushSettings ? "1" : "0"));
				// The response is only disposed, never read: the request reaching the server is
				// all that matters.
				using (var response = (HttpWebResponse)request.GetResponse())
				{
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Exception RegisterToken: " + ex.Message);
			}
		}

		/// <summary>
		/// Asks the ad service for entries and keeps only the first; a reported error, a null
		/// result or an empty array yields null, which callers must handle.
		/// </summary>
		public static GarreviaPubItem getGarreviaPub()
		{
			IphoneToutsur service = new IphoneToutsur();
			pubRequest request = new pubRequest();
			string error = "";
			pubReturn[] pubReturns = null;
			service.pub(request, out error, out pubReturns);
			if (String.IsNullOrEmpty(error) && pubReturns != null && pubReturns.Length > 0)
			{
				GarreviaPubItem item = new GarreviaPubItem();
				item.Image = pubReturns[0].chemin_image;
				item.ImageTablet = pubReturns[0].chemin_image_tablette;
				item.Link = pubReturns[0].lien;
				return item;
			}
			return null;
		}


		public static RelativeLayout getLayoutDFPPub(View view)
		{
			Layout layout;
			// StackLayout and WebView content is put in a ScrollView so it can scroll above the
			// ad; any other view is wrapped in a plain StackLayout.
			if (view is StackLayout || view is WebView)
			{
				layout = new ScrollView
				{
					Content = view
				};
			}
			else 
			{
				StackLayout stackLayout = new StackLayout();
				stackLayout.Children.Add(view);
				layout = stackLayout;
			}

			AdMobDFPControl adMobDFPControl = new AdMobDFPControl
			{
				AdUnitId = Constants.AD_UNIT_ID 
			};
			// Bottom padding equal to the ad height keeps the end of the content from sitting
			// under the ad, which overlays the bottom strip.
			layout.Padding = new Thickness(0, 0, 0, Constants.AD_HEIGHT);

			var content = new RelativeLayout();

			content.Children.Add(
				layout,
				Constraint.Constant(0d),
				Constraint.Constant(0d),
				Constraint.RelativeToParent(parent => parent.Width),
				Constraint.RelativeToParent(parent => parent.Height)
			);

			// The ad is pinned at parent height minus AD_HEIGHT, so with a 600-unit parent and a
			// 50-unit ad it starts at y = 550; the null width constraint leaves its width to the
			// control.
			content.Children.Add(
				adMobDFPControl,
				Constraint.Constant(0d),
				Constraint.RelativeToParent(parent => parent.Height-Constants.AD_HEIGHT),
				widthConstraint: null,
				heightConstraint: Constraint.Constant(Constants.AD_HEIGHT)
			);

			// Each size change hides and removes the current ad and adds a fresh control at the
			// new bottom; the lambda captures the variable, so the next resize removes the newest
			// control rather than the first.
			content.SizeChanged += (sender, e) =>
			{
				adMobDFPControl.IsVisible = false;
				content.Children.Remove(adMobDFPControl);
				adMobDFPControl= new AdMobDFPControl
				{
					AdUnitId = Constants.AD_UNIT_ID 
				};

				content.Children.Add(
					adMobDFPControl,
					Constraint.Constant(0d),
					Constraint.RelativeToParent(parent => parent.Height-Constants.AD_HEIGHT),
					widthConstraint: null,
					heightConstraint: Constraint.Constant(Constants.AD_HEIGHT)
				);
			};
			return content;
		}

		/// <summary>
		/// Tablets always get the tablet height; on phones, width below height counts as portrait,
		/// and a square or wider screen uses the landscape height.
		/// </summary>
		public static int getHeightPub()
		{
			int heightPub = Constants.HEIGHT_PUB_TABLET;
			if (!App.isTablet) {
				if (App.ScreenWidth < App.ScreenHeight) { //Portrait
					heightPub = Constants.HEIGHT_PUB_PORT_MOBILE;
				}
				else {
					heightPub = Constants.HEIGHT_PUB_LAND_MOBILE;
				}

			}
			return heightPub;
		}

		public static StackLayout loadingPage()
		{
			ActivityIndicator indicator = new ActivityIndicator();
			// A single-argument Color is a grey at that luminosity.
			indicator.Color = new Color(0.5);
			indicator.IsRunning = true;
			Label textLoading = new Label
			{
				Text = "Chargement ...",
				TextColor = Color.FromHex(Constants.TEXT_COLOR_HEX),
				HorizontalTextAlignment = TextAlignment.Center
			};
			StackLayout stackLayout = new StackLayout{ 
				VerticalOptions = LayoutOptions.Center
			};
			stackLayout.Children.Add(textLoading);
			stackLayout.Children.Add(indicator);
			return stackLayout;
		}

		public static NavigationPage createNavigationPage(Page page)
		{
			NavigationPage nav = new NavigationPage(page);
			nav.BarBackgroundColor = Color.FromHex(Constants.GARREVIA_BLUE_HEX);
			nav.BarTextColor = Color.White;
			return nav;
		}

		public static double getScreenWidth ()
		{
			// Divides raw pixels by density to give device-independent units: 1080 pixels at
			// density 3 gives 360.
			return Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.WidthPixels / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density;
		}

		public static double getScreenHeight ()
		{
			// Same pixel-to-unit conversion as getScreenWidth, applied to the height.
			return Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.HeightPixels / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density;
		}
	}
}
