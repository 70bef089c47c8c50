/*
 * Builds a transparent list of news items with pull-to-refresh, drawn through TemplateListView and
 * given a row height scaled to the screen density.
 */
using System;
using Xamarin.Forms;
using Android.App;
using System.Collections.Generic;

namespace ValreLix
{
	public class GarreviaListView : ListView
	{
		public GarreviaListView(List<GarreviaItem> data)
		{
			ItemsSource = data;
			VerticalOptions = LayoutOptions.FillAndExpand;
			BackgroundColor = Color.Transparent;
			SeparatorColor = Color.FromHex (Constants.LIGHT_GRAY_COLOR_HEX);
			IsPullToRefreshEnabled = true;

			ItemTemplate = new DataTemplate(typeof(TemplateListView));

			// Rounds up, so a scaled height of 120.25 becomes a row of 121.
			RowHeight = (int)Math.Ceiling (Constants.ROW_HEIGHT*App.Density);

		}
	}
}
