/*
 * Shows a contact page whose HTML comes from the IphoneToutsur info call and is rendered in a web
 * view.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Content.Res;
using Xamarin.Forms;
using System.Globalization;

namespace ValreLix
{
	public class HelpPage : ContentPage
	{
		public HelpPage()
		{
			NavigationPage.SetTitleIcon(this, "titleIcon.png");

			IphoneToutsur iphoneToutsur = new IphoneToutsur ();

			infoRequest infoRequest = new infoRequest ();
			string error = "";
			infoReturn[] infoReturn = null;

			// The HTML is read from the out parameter once the call returns, and only the first
			// entry's info field is used.
			iphoneToutsur.info (infoRequest, out error, out infoReturn);

			HtmlWebViewSource source = new HtmlWebViewSource();
			source.Html = infoReturn[0].info;

			WebView webView = new WebView { Source = source };

			webView.Navigating += (object sender, WebNavigatingEventArgs e) => 
			{ 

				// Only absolute mailto links are handled. Setting Cancel stops the web view from
				// loading them itself, so the device opens its mail handler while this page stays
				// shown.
				if (Uri.IsWellFormedUriString(e.Url, UriKind.Absolute) && e.Url.StartsWith("mailto:", true, CultureInfo.CurrentCulture))
				{
					Device.OpenUri(new Uri(e.Url));
					e.Cancel = true;
				}
			};

			Content = webView;

			Title = "Nous contacter";

		}

	}
}
