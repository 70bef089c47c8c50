/*
 * Rebuilds every dot when ItemsSource is replaced and re-shades them when SelectedItem changes.
 * DotSize and DotColor are read only at rebuild, so they have to be set before ItemsSource.
 */
using System.Collections;
using Xamarin.Forms;

namespace ValreLix
{
	/// <summary>
	/// A row of dots, one per item of ItemsSource; the dot of SelectedItem is opaque, the others
	/// faded.
	/// </summary>
	public class PagerIndicatorDots : StackLayout
	{
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(PagerIndicatorDots), null,
			propertyChanged: (bindable, oldValue, newValue) => ((PagerIndicatorDots)bindable).CreateDots());

		public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(PagerIndicatorDots), null,
			propertyChanged: (bindable, oldValue, newValue) => ((PagerIndicatorDots)bindable).SelectDot());

		public PagerIndicatorDots()
		{
			Orientation = StackOrientation.Horizontal;
			HorizontalOptions = LayoutOptions.CenterAndExpand;
		}

		public double DotSize { get; set; }

		public Color DotColor { get; set; }

		public IList ItemsSource
		{
			get { return (IList)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		void CreateDots()
		{
			Children.Clear();
			if (ItemsSource == null) { return; }
			foreach (object item in ItemsSource)
			{
				// A corner radius of half the size turns the square box into a circle; a size of 8
				// gives radius 4.
				Children.Add(new BoxView
				{
					Color = DotColor,
					WidthRequest = DotSize,
					HeightRequest = DotSize,
					CornerRadius = DotSize / 2
				});
			}
			SelectDot();
		}

		void SelectDot()
		{
			for (int i = 0; i < Children.Count; i++)
			{
				// Dot i matches item i by position. Comparing with == on object checks references,
				// so an equal but different instance leaves every dot faded.
				Children[i].Opacity = ItemsSource[i] == SelectedItem ? 1 : 0.5;
			}
		}
	}
}
