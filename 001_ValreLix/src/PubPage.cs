/*
 * Builds a full-page ad from the item returned by Utils.getGarreviaPub, showing the tablet or
 * phone image and opening the item's Link in the device browser on tap. The isEmpty flag is meant
 * for callers deciding whether to show the page.
 */
using System;
using Xamarin.Forms;
using HtmlAgilityPack;

namespace ValreLix
{
    public  class GarreviaPubItem{
		public GarreviaPubItem (){}

		public string Image {get;set;}
		public string ImageTablet {get;set;}
		public string Link {get;set;}
	}


	public class PubPage :ContentPage
	{
		public bool isEmpty;

		public PubPage ()
		{
			try {
				BackgroundColor = Color.FromHex(Constants.BACKGROUND_COLOR_HEX);
				var item = Utils.getGarreviaPub();
				var content = new Image();
				if (App.isTablet) {
					content.Source = item.ImageTablet;
				} else {
					content.Source = item.Image;
				}

				var tapGestureRecognizer = new TapGestureRecognizer();
				content.GestureRecognizers.Add(tapGestureRecognizer);

				tapGestureRecognizer.Tapped += (s, e) => {
					Device.OpenUri(new Uri(item.Link));
				}; 

				Content = content;

				if (string.IsNullOrEmpty(item.Image)||string.IsNullOrEmpty(item.Link)) {
					isEmpty = true;
				} else {
					isEmpty = false;
				}
			} catch (Exception) {
				// Any exception, such as a null item, lands here, so isEmpty is true and Content
				// may never have been set.
				isEmpty = true;
			}
		}
	}

}
