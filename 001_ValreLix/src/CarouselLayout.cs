/*
 * Pages are made from ItemTemplate at the moment ItemsSource is set, so the template has to be set
 * first. Scrolling and selection drive each other: Scrolled rounds ScrollX over Width to a page
 * index for SelectedIndex, which sets SelectedItem, and that change calls ScrollToSelectedItem.
 * The shared _selectedIndex ends the cycle, because a scroll has already stored the index that
 * ScrollToSelectedItem would scroll to.
 */
using System;
using System.Collections;
using Xamarin.Forms;

namespace ValreLix
{
	/// <summary>
	/// A horizontal carousel: one ItemTemplate view per item of ItemsSource, each as wide as the
	/// carousel. SelectedIndex follows the page scrolled to; SelectedItem follows SelectedIndex and
	/// scrolls to its page when set.
	/// </summary>
	public class CarouselLayout : ScrollView
	{
		public readonly StackLayout _stack;
		int _selectedIndex;

		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CarouselLayout), null,
			propertyChanged: (bindable, oldValue, newValue) => ((CarouselLayout)bindable).CreatePages());

		public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CarouselLayout), null, BindingMode.TwoWay,
			propertyChanged: (bindable, oldValue, newValue) => ((CarouselLayout)bindable).ScrollToSelectedItem());

		public CarouselLayout()
		{
			Orientation = ScrollOrientation.Horizontal;
			_stack = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 0
			};
			Content = _stack;

			Scrolled += (sender, e) =>
			{
				// With Width 400, ScrollX 590 gives 1.475, which is page 1, and 610 gives 1.525,
				// which is page 2, so the page switches halfway between them. The check skips
				// scrolls that come before the view has a width.
				if (Width > 0) { SelectedIndex = (int)Math.Round(ScrollX / Width); }
			};
			SizeChanged += (sender, e) =>
			{
				// Keeps each page one carousel wide, so page i starts at i times Width, as the
				// rounding above assumes.
				foreach (View page in _stack.Children) { page.WidthRequest = Width; }
			};
		}

		public DataTemplate ItemTemplate { get; set; }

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

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				_selectedIndex = value;
				// An out-of-range index is still stored but leaves SelectedItem as it was.
				if (ItemsSource != null && value >= 0 && value < ItemsSource.Count) { SelectedItem = ItemsSource[value]; }
			}
		}

		void CreatePages()
		{
			_stack.Children.Clear();
			if (ItemsSource == null) { return; }
			foreach (object item in ItemsSource)
			{
				View page = (View)ItemTemplate.CreateContent();
				page.BindingContext = item;
				if (Width > 0) { page.WidthRequest = Width; }
				_stack.Children.Add(page);
			}
			ScrollToSelectedItem();
		}

		void ScrollToSelectedItem()
		{
			int index = ItemsSource == null ? -1 : ItemsSource.IndexOf(SelectedItem);
			if (index < 0 || index == _selectedIndex || index >= _stack.Children.Count) { return; }
			_selectedIndex = index;
			ScrollToAsync(_stack.Children[index], ScrollToPosition.Start, false);
		}
	}
}
