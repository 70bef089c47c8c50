/*
 * Shows video items through the shared row template, with the list's height requested to fit every
 * row.
 */
using System;
using Xamarin.Forms;
using Android.App;
using System.Collections.Generic;

namespace ValreLix
{
	class VideoYTListView : ListView
	{
		public VideoYTListView(List<VideoItem> data)
		{
			ItemsSource = data;
			VerticalOptions = LayoutOptions.FillAndExpand;
			BackgroundColor = Color.Transparent;
			SeparatorColor = Color.FromHex (Constants.LIGHT_GRAY_COLOR_HEX);

			RowHeight = (int)Math.Ceiling (Constants.ROW_HEIGHT*App.Density);

			ItemTemplate = new DataTemplate(typeof(TemplateListView));

			// Uses the item count at construction, so an empty list gives a height request of 0.
			HeightRequest = RowHeight * data.Count;

		}
	}
}
